// A plain stand-in for the Electron runtime, a host program that can't be had here: it shows no
// window and only tells which working folder the app-body launcher started it in.
using System;

class Program
{
    static void Main()
    {
        Console.WriteLine("electron-runtime started in " + Environment.CurrentDirectory);
    }
}
