// Stand-in for the Unity engine (not rebuilt here): scene loads, URLs, screenshots and PlayerPrefs.
// There is no browser and no renderer: OpenURL prints the address, and a screenshot is a blank PNG.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor = 7, LinuxPlayer = 13 }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>
        /// Fixed to LinuxPlayer in this stub, whereas Unity reports the platform the game actually
        /// runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>As in Unity, the load happens at the end of the frame.</summary>
        public static void LoadLevel(int index) { EngineHost.pendingLevel = index; }

        /// <summary>
        /// A name with no registered scene queues index -1 here, so the load clears the scene and
        /// builds nothing; Unity instead logs an error and keeps the current scene.
        /// </summary>
        public static void LoadLevel(string name) { EngineHost.pendingLevel = EngineHost.IndexOf(name); }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        /// <summary>Writes a blank greyscale PNG of the screen's size times superSize.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int width = Screen.width * superSize, height = Screen.height * superSize;
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[width + 1];
                for (int y = 0; y < height; y++) zlib.Write(row, 0, row.Length);
            }
            using (FileStream file = File.Create(filename))
            {
                file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                byte[] header = new byte[13];
                BigEndian(header, 0, width);
                BigEndian(header, 4, height);
                header[8] = 8;
                Chunk(file, "IHDR", header);
                Chunk(file, "IDAT", pixels.ToArray());
                Chunk(file, "IEND", new byte[0]);
            }
        }

        static void BigEndian(byte[] bytes, int at, int value)
        {
            for (int i = 0; i < 4; i++) bytes[at + i] = (byte)(value >> (24 - 8 * i));
        }

        static void Chunk(Stream file, string type, byte[] data)
        {
            byte[] head = new byte[8];
            BigEndian(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int bit = 0; bit < 8; bit++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            byte[] tail = new byte[4];
            BigEndian(tail, 0, (int)~crc);
            file.Write(head);
            file.Write(data);
            file.Write(tail);
        }
    }

    /// <summary>Values live in memory; Save writes them to PlayerPrefs.txt in the working directory, read back at a later run's first use.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                        foreach (string line in File.ReadAllLines(FileName))
                        {
                            string[] pair = line.Split('\t');
                            values[pair[0]] = pair[1];
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static void DeleteAll() { Values.Clear(); }

        /// <summary>
        /// Values set without a call to Save are lost when the program ends, whereas Unity also
        /// writes PlayerPrefs to disk when the application quits.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FileName, lines);
        }
    }
}
