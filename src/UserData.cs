/*
 * Holds player progress and settings in static fields and saves them to a binary file under
 * Application.persistentDataPath. Awake calls LoadData, which reads the file if it exists and
 * copies any successfully read record into the statics. LoadData then always rewrites the file
 * through SaveData, so a new install or an unreadable file ends with the defaults saved. SaveData
 * copies the statics into a Savedata. WriteSavedata and ReadSavedata use the same field order
 * after a leading format version. currentVehicle, currentEpisode, currentLevel,
 * remainingTimeForLevel and countForRate are not saved.
 */
using UnityEngine;
using System.IO;

public class UserData : SingeltonBase<UserData> {

    public static int totalCoins = 500;
    public static bool isSound = true;
    public static bool isAdsRemoved = false;

    public static float TotalPlayTime = 0;

    public static int currentVehicle = 0;

    public static int currentEpisode = 0;

    public static int currentLevel = 0;

    public static bool[] unlockedEpisodes = { true, false };

    public static int[] unlockedLevel = new int[2];
    public static bool[] unlockedVehicles = { true, false, false };

    public static int userControl = 1;

    public static int highScore;
    public static float remainingTimeForLevel;

    public static bool isRated = false;
    public static int countForRate = 0;

    /// <summary>
    /// Written first in every file; ReadSavedata returns null for any other value, so changing the
    /// field layout needs a new number or old files will be misread.
    /// </summary>
    private const int saveFormatVersion = 1;

    void Awake()
    {
        LoadData();
    }

    // Use this for initialization
    void Start()
    {
    
    }
    
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Mirrors the saved statics; SaveData and ReadSavedata both assign every field, so the
    /// initializers here are overwritten.
    /// </summary>
    [System.Serializable]
    class Savedata
    {
        public int highScore;
        public int totalCoins;
        public bool isSound;
        public bool isAdsRemoved;
        public float TotalPlayTime;
        public bool isRated;

        public bool[] unlockedEpisodes = { true, false };

        public int[] unlockedLevel = new int[2];
        public bool[] unlockedVehicles = { true, false, false };

        public int userControl = 1;

    }

    private void LoadData()
    {
        if (File.Exists(Application.persistentDataPath + GameConstants.fileName))
        {
            FileStream file = File.Open(Application.persistentDataPath + GameConstants.fileName, FileMode.Open);
            Savedata data = null;
            try
            {
                // An empty or short file makes the reader throw EndOfStreamException, which leaves
                // data null.
                data = ReadSavedata(file);
            }
            catch (EndOfStreamException)
            {
            }
            // null means a version mismatch or a truncated file. The defaults stay and SaveData
            // below overwrites the file with them.
            if (data != null)
            {
                highScore = data.highScore;
                totalCoins = data.totalCoins;
                isSound = data.isSound;
                isAdsRemoved = data.isAdsRemoved;

                TotalPlayTime = data.TotalPlayTime;

                // Arrays are taken as stored, so their lengths come from the file, not from the
                // defaults.
                unlockedEpisodes = data.unlockedEpisodes;

                unlockedLevel = data.unlockedLevel;
                unlockedVehicles = data.unlockedVehicles;

                userControl = data.userControl;
                isRated = data.isRated;
            }
            file.Close();
        }

        SaveData();
    }

    public void SaveData()
    {
        // FileMode.Create truncates an existing file, so every call rewrites the whole record.
        FileStream file = File.Open(Application.persistentDataPath + GameConstants.fileName, FileMode.Create);
        Savedata data = new Savedata();
        data.highScore = highScore;
        data.totalCoins = totalCoins;
        data.isSound = isSound;
        data.isAdsRemoved = isAdsRemoved;

        data.TotalPlayTime = TotalPlayTime;
        data.unlockedEpisodes = unlockedEpisodes;
        data.unlockedLevel = unlockedLevel;
        data.unlockedVehicles = unlockedVehicles;
        data.userControl = userControl;
        data.isRated = isRated;

        WriteSavedata(file, data);
        file.Close();
    }

    private static void WriteSavedata(Stream stream, Savedata data)
    {
        BinaryWriter writer = new BinaryWriter(stream);
        // The layout is int32 version, int32 highScore, int32 totalCoins, bool isSound, bool
        // isAdsRemoved, float TotalPlayTime and bool isRated, then the three arrays, then int32
        // userControl; ReadSavedata must follow the same order.
        writer.Write(saveFormatVersion);
        writer.Write(data.highScore);
        writer.Write(data.totalCoins);
        writer.Write(data.isSound);
        writer.Write(data.isAdsRemoved);
        writer.Write(data.TotalPlayTime);
        writer.Write(data.isRated);
        WriteBoolArray(writer, data.unlockedEpisodes);
        WriteIntArray(writer, data.unlockedLevel);
        WriteBoolArray(writer, data.unlockedVehicles);
        writer.Write(data.userControl);
        // Pushes buffered bytes to the stream before the caller closes the file.
        writer.Flush();
    }

    private static Savedata ReadSavedata(Stream stream)
    {
        BinaryReader reader = new BinaryReader(stream);
        if (reader.ReadInt32() != saveFormatVersion)
        {
            return null;
        }
        Savedata data = new Savedata();
        data.highScore = reader.ReadInt32();
        data.totalCoins = reader.ReadInt32();
        data.isSound = reader.ReadBoolean();
        data.isAdsRemoved = reader.ReadBoolean();
        data.TotalPlayTime = reader.ReadSingle();
        data.isRated = reader.ReadBoolean();
        data.unlockedEpisodes = ReadBoolArray(reader);
        data.unlockedLevel = ReadIntArray(reader);
        data.unlockedVehicles = ReadBoolArray(reader);
        data.userControl = reader.ReadInt32();
        return data;
    }

    /// <summary>
    /// Writes an int32 length followed by the elements, so {true, false} becomes 2 and then two
    /// bool bytes; a null array is written as -1 with no elements.
    /// </summary>
    private static void WriteBoolArray(BinaryWriter writer, bool[] values)
    {
        if (values == null)
        {
            writer.Write(-1);
            return;
        }
        writer.Write(values.Length);
        for (int i = 0; i < values.Length; i++)
        {
            writer.Write(values[i]);
        }
    }

    private static void WriteIntArray(BinaryWriter writer, int[] values)
    {
        if (values == null)
        {
            writer.Write(-1);
            return;
        }
        writer.Write(values.Length);
        for (int i = 0; i < values.Length; i++)
        {
            writer.Write(values[i]);
        }
    }

    /// <summary>
    /// A negative length returns null, restoring a null array; a length of 0 gives an empty array.
    /// </summary>
    private static bool[] ReadBoolArray(BinaryReader reader)
    {
        int length = reader.ReadInt32();
        if (length < 0)
        {
            return null;
        }
        bool[] values = new bool[length];
        for (int i = 0; i < length; i++)
        {
            values[i] = reader.ReadBoolean();
        }
        return values;
    }

    /// <summary>
    /// Same format as ReadBoolArray, with four-byte int elements.
    /// </summary>
    private static int[] ReadIntArray(BinaryReader reader)
    {
        int length = reader.ReadInt32();
        if (length < 0)
        {
            return null;
        }
        int[] values = new int[length];
        for (int i = 0; i < length; i++)
        {
            values[i] = reader.ReadInt32();
        }
        return values;
    }
}
