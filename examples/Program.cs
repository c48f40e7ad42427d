// Short examples of the libraries' jobs that no daemon reaches:
//   dotnet run --project examples -- syvomex <folder> [versions url]   SyvoMex's logging, labels, licences, users, themes, versions, tools
//   dotnet run --project examples -- nortevo <file>...                  decode GenericMessage files (examples/data/*.bin)
//   dotnet run --project examples -- daldetra                           daldeTra's clients against the daemons and the stand-ins
using System;

namespace Examples
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string job = args.Length > 0 ? args[0] : string.Empty;
            if (job == "syvomex" && args.Length > 1)
                SyvoMexExample.Run(args[1], args.Length > 2 ? args[2] : null);
            else if (job == "nortevo" && args.Length > 1)
                NorteVoExample.Run(args[1..]);
            else if (job == "daldetra")
                DaldeTraExample.Run();
            else
            {
                Console.WriteLine("usage: syvomex <folder> [versions url] | nortevo <file>... | daldetra");
                return 1;
            }
            return 0;
        }
    }
}
