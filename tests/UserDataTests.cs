/*
 * Checks the save file that UserData writes under persistentDataPath. Saved values come back when
 * Awake runs again. A file with a different version number, or one too short to read, is replaced
 * by a 48-byte file written from the current values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class UserDataTests
{
    [Fact]
    public void SavedProgressComesBackOnTheNextAwake()
    {
        TestScene.Load();
        UserData.totalCoins = 1234;
        UserData.TotalPlayTime = 12.5f;
        UserData.unlockedLevel = new[] { 4, 2 };
        // A null array is expected to come back as null after the reload.
        UserData.unlockedVehicles = null;
        UserData.Instance.SaveData();

        UserData.totalCoins = 0;
        UserData.TotalPlayTime = 0;
        UserData.unlockedLevel = new int[2];
        UserData.unlockedVehicles = new[] { true, false, false };
        // Runs Awake by name, as the engine would, so that the file is read again.
        UserData.Instance.gameObject.SendMessage("Awake");

        Assert.Equal(1234, UserData.totalCoins);
        Assert.Equal(12.5f, UserData.TotalPlayTime);
        Assert.Equal(new[] { 4, 2 }, UserData.unlockedLevel);
        Assert.Null(UserData.unlockedVehicles);
        // This restores a non-null array, because the static carries over to later tests.
        UserData.unlockedVehicles = new[] { true, false, false };
    }

    [Fact]
    public void FileOfAnotherVersionIsIgnoredAndRewrittenWithTheDefaults()
    {
        TestScene.Load();
        string path = Application.persistentDataPath + GameConstants.fileName;
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            // The version number here is 2, while the check expects 1, the value asserted further
            // down.
            writer.Write(2);
            writer.Write(9999);
            writer.Write(9999);
        }
        UserData.totalCoins = 500;
        UserData.Instance.gameObject.SendMessage("Awake");

        // The rejected file leaves the in-memory value untouched at 500, and that value is what
        // gets written back.
        Assert.Equal(500, UserData.totalCoins);
        byte[] saved = File.ReadAllBytes(path);
        Assert.Equal(1, BitConverter.ToInt32(saved, 0));
        // BinaryWriter stores integers as four little-endian bytes; the version is at offset 0 and
        // the coins are at offset 8.
        Assert.Equal(500, BitConverter.ToInt32(saved, 8));
        Assert.Equal(48, saved.Length);
    }

    [Fact]
    public void TruncatedFileIsRewrittenWithTheDefaults()
    {
        TestScene.Load();
        string path = Application.persistentDataPath + GameConstants.fileName;
        // The first four bytes read as version 1, but one more byte is too few for the rest of the
        // data.
        File.WriteAllBytes(path, new byte[] { 1, 0, 0, 0, 7 });
        UserData.Instance.gameObject.SendMessage("Awake");

        Assert.Equal(48, File.ReadAllBytes(path).Length);
    }
}
