namespace FlashHand
{
    using System.Collections;

    public class LookupTables
    {
        // Element names of the settings file to their slots; SettingsFile.ReadFields fills it once.
        public static Hashtable ElementSlots;
    }
}
