/*
 * Runs LoadFileSSH with six arguments, printing and returning its result code.
 */
using System;

class Program
{
    static int Main(string[] a)
    {
        int lIResult = KInSftps.clsMain.LoadFileSSH(a[0], a[1], a[2], a[3], a[4], a[5]);
        Console.WriteLine(lIResult);
        return lIResult;
    }
}
