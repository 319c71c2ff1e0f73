namespace ValdaLor.Classes
{
    public class Language
    {
    }
}
