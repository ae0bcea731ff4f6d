/*
 * Lists the code pages a receipt printer can be set to. Each entry pairs the .NET code page, which
 * LinePrinter passes to Encoding.GetEncoding to turn text into bytes, with the table number it
 * sends after ESC t. Together they make the printer read those bytes the same way. The constructor
 * fills each new table with the same fixed entries.
 */
using System.Collections.Generic;

namespace Zaldaro.Desktop.Alert.Helper
{
    /// <summary>
    /// A code page a receipt printer offers, with the ESC t table that selects it.
    /// </summary>
    public class CharacterCode
    {
        public int CodePage { get; set; }
        public string Name { get; set; }
        public byte EscPosTable { get; set; }
    }

    /// <summary>
    /// The code pages the receipt printers offer.
    /// </summary>
    public class CharacterCodeTable : List<CharacterCode>
    {
        public CharacterCodeTable()
        {
            // The first entry, and also the code page that AppSettings and LinePrinter fall back
            // to.
            Add(new CharacterCode { CodePage = 437, Name = "PC437 (USA, Standard Europe)", EscPosTable = 0 });
            Add(new CharacterCode { CodePage = 850, Name = "PC850 (Multilingual)", EscPosTable = 2 });
            Add(new CharacterCode { CodePage = 860, Name = "PC860 (Portuguese)", EscPosTable = 3 });
            Add(new CharacterCode { CodePage = 863, Name = "PC863 (Canadian-French)", EscPosTable = 4 });
            Add(new CharacterCode { CodePage = 865, Name = "PC865 (Nordic)", EscPosTable = 5 });
            Add(new CharacterCode { CodePage = 857, Name = "PC857 (Turkish)", EscPosTable = 13 });
            Add(new CharacterCode { CodePage = 1252, Name = "WPC1252 (Latin 1)", EscPosTable = 16 });
            Add(new CharacterCode { CodePage = 866, Name = "PC866 (Cyrillic #2)", EscPosTable = 17 });
            Add(new CharacterCode { CodePage = 852, Name = "PC852 (Latin 2)", EscPosTable = 18 });
            Add(new CharacterCode { CodePage = 858, Name = "PC858 (Euro)", EscPosTable = 19 });
        }
    }
}
