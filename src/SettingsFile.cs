/*
 * Reads and writes a flat XML settings file, exchanging its values through a string array of 72
 * positions. The constructor only stores the path. ReadFields streams the file with XmlTextReader,
 * looks up each leaf element's name in a static table that it builds on first use, and copies the
 * element's text into a fixed array position. WriteFields rebuilds the whole file from such an
 * array and two date pickers, in a fixed nested layout. The two methods have in common only the
 * stored path and the meaning of the array positions, and neither has to run before the other.
 * Each method swallows the exceptions raised inside its try block: ReadFields then returns what it
 * has gathered, and WriteFields returns false.
 */
#region Using directives

using System;
using System.Xml;

using FlashHand;
using FlashHand.Data;
using System.Collections;
using System.Windows.Forms;
using XenoCode.User.Profile;

#endregion

namespace FlashHand
{
    /// <summary>
    /// Each instance is bound to one file path for its lifetime. The class keeps no other instance
    /// state, so ReadFields and WriteFields can be called in any order and as often as needed.
    /// </summary>
    public class SettingsFile
    {
        /// <summary>
        /// The path given to the constructor. ReadFields opens it for reading and WriteFields opens
        /// it for overwriting. It is never checked, so a bad path only shows up as an exception
        /// that those methods catch.
        /// </summary>
        private String fileName;

        #region SettingsFile
        /* BLOCK
        ** NAME: SettingsFile
        ** DESCRIPTION: constructor
        ** I/O: filename
        ** FUNCTIONS: 
        */
        public SettingsFile(String filename)
        {
            // The token returned by Profile.OnEntry is handed back to Profile.OnExit. Every method
            // here wraps its body in such a pair.
            long profiler = Profile.OnEntry(149);
           
            // Stores the path exactly as given. No file is touched until a read or a write.
            this.fileName = filename;
            Profile.OnExit(profiler);
         
        }
        #endregion

        #region ReadFields
        /* BLOCK
        ** NAME: ReadFields
        ** DESCRIPTION: load the xml file
        ** I/O: 
        ** FUNCTIONS: 
        */
        public String[] ReadFields()
        {
            // This token is passed to Profile.OnExit just before the return. That call is reached
            // whenever the table build below completes, because the try block catches every
            // exception that follows.
            long profiler = Profile.OnEntry(150);
        
            
            // The name-to-slot table is a static field shared by every instance. It is built only
            // while that field is still null, normally on the first ReadFields call in the
            // process, and is reused after that.
            if (LookupTables.ElementSlots == null)
            {
                // A capacity of 130 with a load factor of 0.5 leaves room for more than the 65
                // entries added below. Each key is the interned string returned by
                // StringDecryptor.Decrypt, and each value is a boxed int from 0 to 64 that the
                // switch further down turns into an array position.
                Hashtable tmpHash = new Hashtable(130, 0.5F);
                // This block runs outside the try below. An exception from Decrypt, or from
                // Hashtable.Add when a key is already present, leaves ReadFields without a result
                // and skips Profile.OnExit.
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Company", 1585603111)), 0);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Address", 750673886)), 1);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Floor", 1807857639)), 2);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Buildingname", 2029697381)), 3);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Citytown", 1277726235)), 4);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Statecounty", 1684080345)), 5);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Postcodezipcode", 2114703160)), 6);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Country", 1505446953)), 7);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Telephone", 303721889)), 8);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Fax", 351027873)), 9);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Website", 2139414249)), 10);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Email", 230816718)), 11);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Bizdescription", 1348233800)), 12);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Familyname", 186036283)), 13);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Firstname", 1150594131)), 14);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Position", 1381253268)), 15);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Persontelephone", 2002778737)), 16);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Personfax", 283249381)), 17);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Personemail", 1106759364)), 18);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Privategeneric", 483416695)), 19);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Bizdocfilesize", 1583518675)), 20);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Bizdocfilename", 1791717570)), 21);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Productname", 1493511549)), 22);
                // Slots 23 and 24 have no array position of their own. The switch appends their
                // text to position 4 and prepends it there.
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("v_min", 1520080388)), 23);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("vmin", 125797965)), 24);
                // Slot 25 goes to position 7 and slot 26 goes to position 3, unlike the
                // neighbouring slots 23 and 24.
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("v_max", 406274033)), 25);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("vmax", 144928959)), 26);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Notes", 1030177047)), 27);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Startdate", 1727357150)), 28);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Siteclosedate", 732323684)), 29);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Language", 688570289)), 30);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Tool", 277412950)), 31);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Outsourcer", 517907548)), 32);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Contractorsname", 1971901993)), 33);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Contractors_name", 788781061)), 34);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Cultureid", 1803679560)), 35);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Reviewer", 1650644493)), 36);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Authorkey", 1215179712)), 37);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("cacheclear", 661260471)), 38);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("babel", 544701744)), 39);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Systemfor_review", 986057638)), 40);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("System_for_review", 851112049)), 41);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("System_fortesters", 796364851)), 42);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Author_username", 570423204)), 43);
                // Slot 44 builds position 60 the same way slot 22 builds position 4. Slots 45 and
                // 46 then append to it and prepend to it.
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Author_password", 1893231580)), 44);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Business_username", 2050092262)), 45);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Business_password", 1380897314)), 46);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Shopper_username", 1118139968)), 47);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Shopper_password", 469777896)), 48);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Swfdir", 1478273561)), 49);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Swfnames", 242249483)), 50);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Login_URL", 1658157724)), 51);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Publish_order", 522576319)), 52);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Include_at", 1478340079)), 53);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Include_order", 1184123973)), 54);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Content_title", 1941369188)), 55);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("bizdocfile", 1404645984)), 56);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("bizdocname", 287777251)), 57);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Publishstartdate", 1903899416)), 58);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Systemopenday", 871452202)), 59);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Systemopenmonth", 1539151386)), 60);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("bizdocdispname", 1084526113)), 61);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Companyno", 1925573450)), 62);
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Taxno", 1718881852)), 63);
                // Slot 64 is the highest value. The slot numbers run without gaps from 0, and the
                // switch has a case for every one of them.
                tmpHash.Add(String.Intern(StringDecryptor.Decrypt("Samecompany_rep", 1809941231)), 64);
                // The table is assigned only once it is complete. If the build fails part way, the
                // field stays null and the next call starts the build again.
                LookupTables.ElementSlots = tmpHash;
            }
           
            // Positions run from 0 to 71. Positions 6, 8, 13, 20, 41, 42 and 65 through 69 are
            // never assigned here, and any position whose element is missing from the file stays
            // null, so callers must expect nulls.
            String[] rtnAry = new String[72];
			// Declared outside the try so that the catch block can close it.
			XmlTextReader xr = null;
			
			// Any failure inside, such as a missing file or malformed XML, is caught below. The
			// array is then returned holding whatever was copied before the failure.
			try
			{
				// Opens the stored path. The node-by-node loop below never builds a document tree.
				xr = new XmlTextReader(this.fileName);
				// With no resolver, the reader does not fetch external resources, such as DTDs or
				// entities, that the file refers to.
				xr.XmlResolver = null;
				// Visits nodes in document order. The extra Read inside the loop means some nodes
				// are consumed without being tested as elements.
				while (xr.Read()) 
				{
					if (xr.NodeType == XmlNodeType.Element) 
					{
						// The name is saved now because the next Read moves the reader off the
						// element.
						String nodeName = xr.Name;
						// Steps to the node straight after the start tag. The outer loop then
						// continues from the node after that one.
						xr.Read();
						// Only a text node directly after the start tag counts. An element
						// followed by whitespace, a child element, a comment or a CDATA section is
						// passed over, so container elements and CDATA content are never stored.
						if (xr.NodeType == XmlNodeType.Text) 
						{
							
                            // The same variable holds the name first and the lookup result
                            // afterwards.
                            Object o = nodeName;
                            if (o != null)
                            {
                                // Indexing a Hashtable with a missing key returns null instead of
                                // throwing, so names that are not in the table are dropped by the
                                // next check. String keys are compared by value and the comparison
                                // is case-sensitive.
                                o = LookupTables.ElementSlots[o];
                            
                                if (o != null)
                                {
          
                                    // Unboxes the slot number. For the plain copy cases, only
                                    // non-empty text is stored, and a later element that maps to
                                    // the same slot overwrites an earlier one.
                                    switch ((int)o)
                                    {
                                        // Slots 0 through 6 fill positions 21 through 27 in order,
                                        // so slot 0 lands at position 21.
                                        case 0:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[21] = xr.Value;
                                                break;
                                            }
                                        case 1:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[22] = xr.Value;
                                                break;
                                            }
                                        case 2:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[23] = xr.Value;
                                                break;
                                            }
                                        case 3:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[24] = xr.Value;
                                                break;
                                            }
                                        case 4:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[25] = xr.Value;
                                                break;
                                            }
                                        case 5:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[26] = xr.Value;
                                                break;
                                            }
                                        case 6:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[27] = xr.Value;
                                                break;
                                            }
                                        // Slots 7 and 8 are crossed over: slot 7 goes to position
                                        // 29 and slot 8 goes to position 28.
                                        case 7:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[29] = xr.Value;
                                                break;
                                            }
                                        case 8:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[28] = xr.Value;
                                                break;
                                            }
                                        case 9:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[30] = xr.Value;
                                                break;
                                            }
                                        // Slots 10 and 11 are also crossed over: slot 10 goes to
                                        // position 32 and slot 11 goes to position 31.
                                        case 10:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[32] = xr.Value;
                                                break;
                                            }
                                        case 11:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[31] = xr.Value;
                                                break;
                                            }
                                        case 12:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[33] = xr.Value;
                                                break;
                                            }
                                        // Slots 13 through 19 fill positions 34 through 40 in
                                        // order.
                                        case 13:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[34] = xr.Value;
                                                break;
                                            }
                                        case 14:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[35] = xr.Value;
                                                break;
                                            }
                                        case 15:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[36] = xr.Value;
                                                break;
                                            }
                                        case 16:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[37] = xr.Value;
                                                break;
                                            }
                                        case 17:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[38] = xr.Value;
                                                break;
                                            }
                                        case 18:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[39] = xr.Value;
                                                break;
                                            }
                                        case 19:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[40] = xr.Value;
                                                break;
                                            }
                                        // Slots 20 and 21 fill positions 0 and 1.
                                        case 20:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[0] = xr.Value;
                                                break;
                                            }
                                        case 21:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[1] = xr.Value;
                                                break;
                                            }
                                        // Sets position 4 to the element text placed between two
                                        // strings returned by StringDecryptor.Decrypt. This
                                        // assignment replaces anything that slots 23 or 24 stored
                                        // earlier in the file.
                                        case 22:
                                            {
                                                // Every double quote in the text is doubled before
                                                // it is embedded. For example, the text ab"c becomes
                                                // ab""c.
                                                if (xr.Value != "")
                                                    rtnAry[4] = String.Intern(StringDecryptor.Decrypt("SELECT types.description FROM types INNER JOIN products ON types.typeno = products.typeno WHERE products.productname = \"", 1862001299)) + xr.Value.Replace("\"", "\"\"") + String.Intern(StringDecryptor.Decrypt("\"", 1860392817));
                                                break;
                                            }
                                        // Appends to position 4. If position 4 is still null, C#
                                        // concatenation treats null as empty, so the text "x"
                                        // gives "x".
                                        case 23:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[4] += xr.Value;
                                                break;
                                            }
                                        // Prepends to position 4. Suppose the file holds slot 22
                                        // with text P, then slot 23 with "x", then slot 24 with
                                        // "y". The result is "y", the first Decrypt string, P with
                                        // its quotes doubled, the second Decrypt string, then "x".
                                        case 24:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[4] = xr.Value + rtnAry[4];
                                                break;
                                            }
                                        // Slots 25, 26 and 27 go to positions 7, 3 and 2.
                                        case 25:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[7] = xr.Value;
                                                break;
                                            }
                                        case 26:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[3] = xr.Value;
                                                break;
                                            }
                                        case 27:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[2] = xr.Value;
                                                break;
                                            }
                                        // Slot 28 goes to position 51. Slots 29 and 30 then go to
                                        // positions 11 and 10, in reverse order.
                                        case 28:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[51] = xr.Value;
                                                break;
                                            }
                                        case 29:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[11] = xr.Value;
                                                break;
                                            }
                                        case 30:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[10] = xr.Value;
                                                break;
                                            }
                                        // Slots 31 through 34 go to positions 52, 71, 9 and 70.
                                        case 31:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[52] = xr.Value;
                                                break;
                                            }
                                        case 32:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[71] = xr.Value;
                                                break;
                                            }
                                        case 33:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[9] = xr.Value;
                                                break;
                                            }
                                        case 34:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[70] = xr.Value;
                                                break;
                                            }
                                        // Slots 35 through 38 go to positions 56, 53, 55 and 54.
                                        case 35:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[56] = xr.Value;
                                                break;
                                            }
                                        case 36:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[53] = xr.Value;
                                                break;
                                            }
                                        case 37:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[55] = xr.Value;
                                                break;
                                            }
                                        case 38:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[54] = xr.Value;
                                                break;
                                            }
                                        // Slot 39 goes to position 5. Slots 40 through 43 go to
                                        // positions 57, 58, 61 and 59.
                                        case 39:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[5] = xr.Value;
                                                break;
                                            }
                                        case 40:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[57] = xr.Value;
                                                break;
                                            }
                                        case 41:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[58] = xr.Value;
                                                break;
                                            }
                                        case 42:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[61] = xr.Value;
                                                break;
                                            }
                                        case 43:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[59] = xr.Value;
                                                break;
                                            }
                                        // Follows the same pattern as slot 22, with its own pair
                                        // of Decrypt strings, and writes to position 60. It
                                        // replaces anything that slots 45 or 46 stored earlier.
                                        case 44:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[60] = String.Intern(StringDecryptor.Decrypt("SELECT typesbiz.Description FROM types INNER JOIN typesbiz ON types.LinkedToBusiness = typesbiz.TypenoBiz INNER JOIN products ON types.TypeNo = products.TypeNo WHERE products.ProductName = \"", 1523815454)) + xr.Value.Replace("\"", "\"\"") + String.Intern(StringDecryptor.Decrypt("\"", 1544738869));
                                                break;
                                            }
                                        // Appends to position 60. A null position counts as empty.
                                        case 45:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[60] += xr.Value;
                                                break;
                                            }
                                        // Prepends to position 60, so whether the result includes
                                        // this text depends on the order of the elements in the
                                        // file, as it does for position 4.
                                        case 46:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[60] = xr.Value + rtnAry[60];
                                                break;
                                            }
                                        // Slots 47 through 52 fill positions 43 through 48 in
                                        // order.
                                        case 47:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[43] = xr.Value;
                                                break;
                                            }
                                        case 48:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[44] = xr.Value;
                                                break;
                                            }
                                        case 49:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[45] = xr.Value;
                                                break;
                                            }
                                        case 50:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[46] = xr.Value;
                                                break;
                                            }
                                        case 51:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[47] = xr.Value;
                                                break;
                                            }
                                        case 52:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[48] = xr.Value;
                                                break;
                                            }
                                        // Slot 53 goes to position 12. Slots 54 through 56 fill
                                        // positions 17 through 19.
                                        case 53:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[12] = xr.Value;
                                                break;
                                            }
                                        case 54:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[17] = xr.Value;
                                                break;
                                            }
                                        case 55:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[18] = xr.Value;
                                                break;
                                            }
                                        case 56:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[19] = xr.Value;
                                                break;
                                            }
                                        // Slots 57 through 59 fill positions 14 through 16.
                                        case 57:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[14] = xr.Value;
                                                break;
                                            }
                                        case 58:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[15] = xr.Value;
                                                break;
                                            }
                                        case 59:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[16] = xr.Value;
                                                break;
                                            }
                                        // Slots 60 and 61 go to positions 49 and 50.
                                        case 60:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[49] = xr.Value;
                                                break;
                                            }
                                        case 61:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[50] = xr.Value;
                                                break;
                                            }
                                        // Slots 62 through 64 are the only ones stored at the
                                        // position with the same number.
                                        case 62:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[62] = xr.Value;
                                                break;
                                            }
                                        case 63:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[63] = xr.Value;
                                                break;
                                            }
                                        case 64:
                                            {
                                                if (xr.Value != "")
                                                    rtnAry[64] = xr.Value;
                                                break;
                                            }
                                        // Reached only if the table holds an int outside 0 to 64.
                                        // The table built above holds none.
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                            }
							
						}
					}
				}
				// Releases the file on the normal path. The catch block does the same on failure.
				xr.Close();
			}
			catch
			{
				// xr is still null when the reader's constructor itself threw.
				if (xr != null)
					xr.Close();
			}
			
            Profile.OnExit(profiler);
            // The result is never null, even when nothing could be read.
            return(rtnAry);
        }

      
        #endregion

        #region WriteFields
        /* BLOCK
        ** NAME: WriteFields
        ** DESCRIPTION: save xml
        ** I/O: [in][fields:string[]] [in][startDatePicker:DateTimePicker] [in][endDatePicker:DateTimePicker]
        ** FUNCTIONS: 
        */
        public Boolean WriteFields(String[] fields, DateTimePicker startDatePicker, DateTimePicker endDatePicker)
        {
            // Paired with Profile.OnExit before the return. That call is reached on every path,
            // because the catch block absorbs all exceptions.
            long profiler = Profile.OnEntry(151);
            // Set to true only after the whole file has been written and closed.
            Boolean b;
            // Declared outside the try so that the catch block can close it.
            XmlTextWriter xw = null;

            // Any exception below, such as a null or too-short array or a null picker, makes the
            // method return false.
            try
            {
                // Parsed before the writer is created, so a null array, an array shorter than 6,
                // or text that is not a number in the current culture fails before the existing
                // file is touched.
                float fileSize = float.Parse(fields[5]);
                // Creates or truncates the file at the stored path, writing UTF-8. Any failure
                // from here on leaves the file as the writer had it when the exception happened.
                xw=new XmlTextWriter(this.fileName,System.Text.Encoding.UTF8);
                // Indents nested elements, so ReadFields later meets whitespace nodes between
                // container elements.
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                // The root element. It is closed by the last WriteEndElement before Close.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("SYSTEM", 1494398218)));
                // First section. It holds three elements with fixed text, not taken from the
                // array, and closes at the next WriteEndElement.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("general", 1878092422)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("productname", 787599025)), String.Intern(StringDecryptor.Decrypt("Bizdoc Center", 1769472557)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("applanguage", 562057620)), String.Intern(StringDecryptor.Decrypt("E", 1644842704)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("authorizedby", 732406626)), String.Intern(StringDecryptor.Decrypt("System", 995352719)));
                xw.WriteEndElement();
                
                // Second section. It holds two nested subsections and stays open until both have
                // closed.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("Business", 923088345)));
                // Positions 21 through 27, where ReadFields puts slots 0 through 6, are written
                // here. Position 22 is written twice, under two different element names.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Companyname", 1774332455)), fields[21]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("bizname", 223189350)), fields[22]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("birzname", 1172860366)), fields[22]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Streetno", 1174272638)), fields[23]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Streetname", 560399151)), fields[24]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("districttown", 249083589)), fields[25]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("cityname", 490074201)), fields[26]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Statename", 1177896212)), fields[27]);
                // First nested subsection of the second section.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("Contact", 1902320278)));
                // Position 29 is written before 28, and position 32 before 31, matching the
                // crossed-over slots in ReadFields.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Countryname", 1187051116)), fields[29]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Postcode", 787778020)), fields[28]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Phoneno", 994895520)), fields[30]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Faxno", 399033576)), fields[32]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Mobilephoneno", 1362867242)), fields[31]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("URL", 1458763943)), fields[33]);
                // Closes the first subsection. The next one is still a child of the second
                // section.
                xw.WriteEndElement();
               
                // Second nested subsection, holding positions 34 through 40.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("Person", 1937291916)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("lastname", 1153034005)), fields[34]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("givenname", 2049015172)), fields[35]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("zhiwei", 1073022246)), fields[36]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("voicephone", 1224966646)), fields[37]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("fax", 907965620)), fields[38]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("email", 31230281)), fields[39]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("shuoming", 189699445)), fields[40]);
                xw.WriteEndElement();
                // This second consecutive close ends the second section itself.
                xw.WriteEndElement();
    
                
                // Third section. It holds positions 0 and 1, the start date, several more
                // positions and two nested subsections, and closes after the second subsection.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("product", 2004565507)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("ProductName", 1720884746)), fields[0]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("describe", 1122863325)), fields[1]);
                // The start picker's month, day and year are written as plain integers with no
                // padding, so March 5 gives "3" and "5".
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("startdate_month", 1747664786)), startDatePicker.Value.Month.ToString());
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("startdate_day", 1602134105)), startDatePicker.Value.Day.ToString());
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("startdate_year", 2036168814)), startDatePicker.Value.Year.ToString());

                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemlocation", 2108002346)), fields[7]);
                // Fixed text that does not depend on the array or the pickers.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("ibdocfsize_des", 1980981022)), ("Magnitude"));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("bizdocfilename_lastuse", 451717347)), ("6.703.1084.noname"));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("include_at", 946016469)), fields[3]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("include_order", 481557639)), fields[2]);
                // Positions 51, 11, 10, 52, 71, 9, 70, 56, 53, 55 and 54 follow. They are the
                // positions ReadFields fills from slots 28 through 38.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("publish_order", 660928443)), fields[51]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("tel", 1680710066)), fields[11]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("web", 1846075483)), fields[10]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("ID", 364878748)), fields[52]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("reviewer", 524126962)), fields[71]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("Contact", 1676489861)), fields[9]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("cacheclear", 1228807651)), fields[70]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("babel", 632045019)), fields[56]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("for_review", 2107164668)), fields[53]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("for_test", 673341701)), fields[55]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("for_review", 736037434)), fields[54]);
                // Nested subsection holding four fixed texts and the size of position 5 in three
                // units.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("temp", 549843349)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemami", 1095364642)), ("A.User Interface"));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("cataloguecat", 515225180)), ("C.Account"));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("breadcrumitem", 1476318729)), ("W_Headertop"));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemami", 1979664288)), ("MY ACCOUNT"));
                // Position 5 is written exactly as given, not the parsed float.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("fsizebyte", 1556507262)), fields[5]);
                // The value is divided by 1024 and rounded to 2 decimals, so 2048000 bytes gives
                // 2000. Ties round to the even digit, and the text uses the current culture.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("fsizekb", 1743311179)), System.Math.Round((fileSize/1024),2).ToString());
                // Divided by 1024 twice: 2048000 gives 1.953125, which rounds to 1.95. A size of
                // 1536 gives 0.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("fsizemb", 1806868027)), System.Math.Round((fileSize/1024/1024),2).ToString());
                xw.WriteEndElement();
                
                // Second nested subsection of the third section. It holds positions 57, 58, 61 and
                // 59 and then the end picker's Month, Day and Year values.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("authenticate", 1917869720)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("siteid", 15122725)), fields[57]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("sitepassword", 1743102174)), fields[58]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemopenmonth", 33489905)), fields[61]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemopenday", 1315778506)), fields[59]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("systemopenyear", 1600871539)), endDatePicker.Value.Month.ToString());
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("enddate_day", 1585019473)), endDatePicker.Value.Day.ToString());
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("enddate_year", 648902450)), endDatePicker.Value.Year.ToString());
                xw.WriteEndElement();
                // Closes the third section.
                xw.WriteEndElement();

                // A two-level section that holds positions 43 through 48, the positions ReadFields
                // fills from slots 47 through 52.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("dynamiclogin", 1035423743)));
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("dynamic", 1289211045)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("username_author", 1941801579)), fields[43]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("password_author", 1353553741)), fields[44]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("username_business", 336060673)), fields[45]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("password_business", 48879051)), fields[46]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("username_shopper", 2064959584)), fields[47]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("password_author", 701938799)), fields[48]);
                xw.WriteEndElement();
                // Two closes end the inner element and then its parent.
                xw.WriteEndElement();
                // Section with two subsections. The first holds positions 12, 17, 18 and 19, and
                // the second holds 14, 15 and 16.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("web", 1925537524)));
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("author", 91216433)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("login_url", 788155257)), fields[12]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("default_url", 1524888210)), fields[17]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("viewsample_url", 1544016032)), fields[18]);
                // Always written with empty text, whatever the array holds.
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("loaded_url", 2143642642)), (""));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("capture_url", 275920601)), fields[19]);
                xw.WriteEndElement();
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("business", 71549260)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("login_url", 1663841391)), fields[14]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("default_url", 1268528073)), fields[15]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("viewsample_url", 1171041397)), fields[16]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("loaded_url", 27498683)), (""));
                xw.WriteEndElement();
                xw.WriteEndElement();
                
                // Section holding positions 49 and 50.
                xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("appendix", 1232439606)));
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("swfdir", 125815375)), fields[49]);
                xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("swfnames", 56504526)), fields[50]);
                xw.WriteEndElement();
                // String == compares by value. When position 62 is null or holds any other text,
                // this whole subsection, including positions 63 and 64, is left out of the file.
                if (fields[62] == String.Intern(StringDecryptor.Decrypt("Same company", 551495084)))
                {
                    xw.WriteStartElement(String.Intern(StringDecryptor.Decrypt("taxandno", 237669843)));
                    xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("sameascompany", 792332967)), fields[62]);
                    xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("companyno", 1175630396)), fields[63]);
                    xw.WriteElementString(String.Intern(StringDecryptor.Decrypt("taxno", 466434914)), fields[64]);
                    xw.WriteEndElement();
                }
                // Closes the root element. Every earlier start has been matched by this point.
                xw.WriteEndElement();
                // Close flushes the content to disk and releases the file before success is
                // reported.
                xw.Close();
                b = true;
            }
            catch
            {
                // xw is still null when the failure came before or during the writer's creation.
                // In that case the file is untouched only if the failure came before the writer's
                // constructor ran.
                if (xw != null)
                    xw.Close();
                b = false;
            }
            // Reached on both outcomes, because the catch block absorbs every exception.
            Profile.OnExit(profiler);
            return(b);
        }
        #endregion

    }
}
