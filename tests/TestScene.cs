using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestScene
{
    // Loads the program's own scene, with progress kept in a new temporary folder, and returns
    // what the scripts print.
    public static StringWriter Load()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        GameScene.Load();
        return output;
    }
}
