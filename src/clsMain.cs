/*
 * Uploads one local file into a remote directory over SFTP with private-key login, and reports the
 * outcome as a count: 0 when every step succeeds, 1 when any step throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.DirectoryServices;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Drawing.Imaging;

using Renci.SshNet;

namespace KInSftps
{
    public class clsMain
    {


        public static int LoadFileSSH([MarshalAs(UnmanagedType.BStr)] string pStHost
            , [MarshalAs(UnmanagedType.BStr)] string pStUser
            , [MarshalAs(UnmanagedType.BStr)] string pStPass
            , [MarshalAs(UnmanagedType.BStr)] string pStPrivateKey
            , [MarshalAs(UnmanagedType.BStr)] string pStFileToLoad
            , [MarshalAs(UnmanagedType.BStr)] string pStPath)
        {

            string lStError = "";
            int lStErrorLoadFiles = 0;


            try
            {
                // The key argument is read as the path of a private key file, so a missing or
                // unreadable file fails here, before any connection.
                var keyFile = new PrivateKeyFile(pStPrivateKey);

                using var client = new SftpClient(pStHost, pStUser, keyFile);
                client.Connect();

                client.ChangeDirectory(pStPath);
                using (FileStream lFsUploadFileMemory = new FileStream(pStFileToLoad, FileMode.Open, FileAccess.Read))
                {
                    client.BufferSize = 4 * 1024;
                    // Only the local file name is kept, so C:\out\a.csv is stored as a.csv inside
                    // the directory set above.
                    client.UploadFile(lFsUploadFileMemory, Path.GetFileName(pStFileToLoad));
                }
                client.Disconnect();
                client.Dispose();
            }
            catch (Exception ex)
            {
                lStError = "Error en el proceso de conexión y/o transporte del archivo, " + ex.Message;
                // A single try block covers every step, so the result is at most 1.
                lStErrorLoadFiles += 1;

            }
            return lStErrorLoadFiles;
        }

    }
}
