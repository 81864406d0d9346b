// Stand-in for the chip card in the reader, a device: the card is a folder, named by the
// environment variable CARD_DIR (default "card" in the working folder). Its file CSN holds the
// chip serial number, and a file written on the card is a file of that name in the folder.
// No folder, or no CSN file, means no card in the reader.
using System;
using System.IO;

namespace CardReader
{
    static class Card
    {
        static string Folder
        {
            get { return Environment.GetEnvironmentVariable("CARD_DIR") ?? "card"; }
        }

        // The chip serial number of the card in the reader, or null when there is none.
        public static string SerialNumber()
        {
            string path = Path.Combine(Folder, "CSN");
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        public static void WriteFile(string name, byte[] data, int length)
        {
            using (FileStream fs = new FileStream(Path.Combine(Folder, name), FileMode.Create, FileAccess.Write))
                fs.Write(data, 0, length);
        }
    }
}
