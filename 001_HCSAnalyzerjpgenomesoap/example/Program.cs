// Calls a few operations of the KEGG SOAP service through HCSAnalyzer.jp.genome.soap.KEGG and prints the answers.
// KeggExample.exe [url]: the service's URL, e.g. the stand-in's http://127.0.0.1:8080/KEGG (default: the client's setting).
using System;
using HCSAnalyzer.jp.genome.soap;

static class Program
{
    static void Main(string[] args)
    {
        KEGG kegg = new KEGG();
        if (args.Length > 0)
            kegg.Url = args[0];
        Console.WriteLine("list_organisms:");
        foreach (Definition organism in kegg.list_organisms())
            Console.WriteLine("  " + organism.entry_id + "  " + organism.definition);
        Console.Write("bfind compound aspartate:\n" + kegg.bfind("compound aspartate"));
        Console.WriteLine("get_genes_by_pathway path:exa00260: " + string.Join(" ", kegg.get_genes_by_pathway("path:exa00260")));
        Console.WriteLine("get_linkdb_by_entry exa:g001 (all databases):");
        foreach (LinkDBRelation link in kegg.get_linkdb_by_entry("exa:g001", "all", 1, 100))
            Console.WriteLine("  " + link.entry_id1 + " -> " + link.entry_id2 + "  " + link.type + "  " + link.path);
    }
}
