/*
 * Prints the stored id, each argument's next code and encrypted form, then saves the last code as
 * "kod" and reads it back.
 */
using System;
using DALTEVIA;

class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("id: " + CSabit.GetMacListAddressGuid());
        string kod = "";
        foreach (string arg in args)
        {
            kod = CSabit.KodArtir(arg);
            Console.WriteLine(arg + " -> " + kod + "  " + CSabit.Encrypt(arg));
        }
        // With no arguments kod is still empty, so an empty string is stored.
        CSabit.Regyaz("kod", kod);
        Console.WriteLine("kod: " + CSabit.RegOku("kod"));
    }
}
