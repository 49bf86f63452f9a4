namespace AppAllEnglishWords
{
    public partial class App
    {
    }
}
