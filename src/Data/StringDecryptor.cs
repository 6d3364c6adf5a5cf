namespace FlashHand.Data
{
    // The program hides its own strings behind this call. They stay hidden:
    // Decrypt hands back the text that it is given, and decodes nothing.
    public class StringDecryptor
    {
        public static string Decrypt(string text, int key)
        {
            return text;
        }
    }
}
