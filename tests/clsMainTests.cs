/*
 * Runs LoadFileSSH against localhost as the current user with the key from KINSFTPS_KEY, checking
 * a byte-exact upload of a file held open elsewhere, and result 1 with no lingering port-22
 * connection when the target folder is missing.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using KInSftps;
using Xunit;

public class clsMainTests
{
    string mStKey = Environment.GetEnvironmentVariable("KINSFTPS_KEY");

    [Fact]
    public void LoadFileSSH_SubeElArchivo()
    {
        // A fresh GUID-named folder starts empty, so the copy found there comes from this run.
        string lStPath = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
        string lStFile = Path.GetTempFileName();
        byte[] lBtData = new byte[10000];
        new Random().NextBytes(lBtData);
        File.WriteAllBytes(lStFile, lBtData);

        // Otro programa tiene el archivo abierto para lectura.
        using (File.OpenRead(lStFile))
            Assert.Equal(0, clsMain.LoadFileSSH("localhost", Environment.UserName, "", mStKey, lStFile, lStPath));
        // The copy keeps the source file name.
        Assert.Equal(lBtData, File.ReadAllBytes(Path.Combine(lStPath, Path.GetFileName(lStFile))));
    }

    [Fact]
    public void LoadFileSSH_CarpetaInexistente()
    {
        Assert.Equal(1, clsMain.LoadFileSSH("localhost", Environment.UserName, "", mStKey, Path.GetTempFileName(), "/no/existe"));
        // La conexión se cierra también cuando falla.
        Assert.DoesNotContain(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(), c => c.RemoteEndPoint.Port == 22 && c.State == TcpState.Established);
    }
}
