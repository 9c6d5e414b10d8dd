/*
 * Hosts the family service at the first argument or a default local address, lists each endpoint's
 * address and contract, then serves until Enter is pressed.
 */
using System;

namespace FamilyServiceLibrary
{
    class Program
    {
        static void Main(string[] args)
        {
            var host = new FamilyServiceHost(typeof(FamilyService)
                , new Uri(args.Length > 0 ? args[0] : "http://localhost:8733/FamilyService/"));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
                Console.WriteLine(endpoint.Address + " " + endpoint.Contract.Name);
            Console.ReadLine();
            host.Close();
        }
    }
}
