/*
 * Rewrites a JSON-like file in place, giving the nth quoted "key": "value" pair the nth argument
 * after the file name as its value.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Angular4AppConfigUpdate
{
    class Program
    {
        static void Main( string[] args )
        {
            // Exits silently unless a file and at least one value are given.
            if ( args.Length < 2 ) return;
            var filename = args[0];
            if ( !File.Exists( filename ) ) return;

            var config = File.ReadAllText( filename );
            // Collects key names in file order; pairs whose value is not quoted are skipped.
            var matches = Regex
                .Matches( config, @"""(?<item>.*?)""\s*:\s*""(.*?)""", RegexOptions.IgnoreCase )
                .Cast<Match>().Select(x=>x.Groups["item"].Value).ToList();
            // Uses the shorter list, e.g. four values against two keys updates two.
            var counted = args.Length - 1 > matches.Count ? matches.Count : args.Length - 1;

            // Doubling $ keeps values from being read as substitution references.
            for ( int i = 0; i < counted; i++ )       
                config = Regex.Replace( config
                    , string.Format( @"""{0}""\s*:\s*"".*?""", matches[i] )
                    , string.Format( @"""{0}"": ""{1}""", matches[i], args[i+1] ).Replace( "$", "$$" ) );


            using ( var sw = new StreamWriter( filename ) )
            {
                sw.Write( config );
            }
        }
    }
}
