using System;
using System.IO;
using KInSftps;
using Xunit;

public class clsMainTests
{
    string mStKey = Environment.GetEnvironmentVariable("KINSFTPS_KEY");

    [Fact]
    public void LoadFileSSH_SubeElArchivo()
    {
        string lStPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
        string lStFile = Path.GetTempFileName();
        byte[] lBtData = new byte[10000];
        new Random().NextBytes(lBtData);
        File.WriteAllBytes(lStFile, lBtData);

        Assert.Equal(0, clsMain.LoadFileSSH("localhost", Environment.UserName, "", mStKey, lStFile, lStPath));
        Assert.Equal(lBtData, File.ReadAllBytes(Path.Combine(lStPath, Path.GetFileName(lStFile))));
    }

    [Fact]
    public void LoadFileSSH_CarpetaInexistente()
    {
        Assert.Equal(1, clsMain.LoadFileSSH("localhost", Environment.UserName, "", mStKey, Path.GetTempFileName(), "/no/existe"));
    }
}
