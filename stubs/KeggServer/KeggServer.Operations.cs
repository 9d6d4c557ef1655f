// Stand-in for the KEGG SOAP service (which no longer exists): the 72 operations of the KEGGBinding, each family served
// by one rule over the entries, links and rows of kegg-data.txt. Offsets count from 1, as KEGG's did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

public sealed partial class KeggServer
{
    // The answers' structures, named and typed as the client reads them.
    class Definition { public string entry_id, definition; }
    class LinkDBRelation { public string entry_id1, entry_id2, type, path; }
    class MotifResult { public string genes_id, motif_id, definition; public int start_position, end_position; public float score; public double evalue; }
    class PathwayElement { public int element_id; public string type; public string[] names; public int[] components; }
    class PathwayElementRelation { public int element_id1, element_id2; public string type; public Subtype[] subtypes; }
    class Subtype { public string relation; public int element_id; public string type; }
    class StructureAlignment { public string target_id; public float score; public int[] query_nodes, target_nodes; }
    class SSDBRelation
    {
        public string genes_id1, genes_id2;
        public int sw_score;
        public float bit_score, identity;
        public int overlap, start_position1, end_position1, start_position2, end_position2;
        public bool best_flag_1to2, best_flag_2to1;
        public string definition1, definition2;
        public int length1, length2;
    }

    // Operations that follow links from the given entries (all of them, for a list) to one database, of an organism if given.
    const string Follows = "get_genes_by_pathway get_enzymes_by_pathway get_reactions_by_pathway get_compounds_by_pathway get_glycans_by_pathway " +
        "get_drugs_by_pathway get_linked_pathways get_kos_by_pathway get_pathways_by_genes get_pathways_by_enzymes get_pathways_by_reactions " +
        "get_pathways_by_compounds get_pathways_by_glycans get_pathways_by_drugs get_pathways_by_kos get_genes_by_enzyme get_enzymes_by_gene " +
        "get_enzymes_by_reaction get_enzymes_by_compound get_enzymes_by_glycan get_reactions_by_enzyme get_reactions_by_compound " +
        "get_reactions_by_glycan get_compounds_by_enzyme get_compounds_by_reaction get_glycans_by_enzyme get_glycans_by_reaction get_ko_by_gene";
    const string Pictures = "color_pathway_by_elements get_html_of_colored_pathway_by_elements color_pathway_by_objects " +
        "get_html_of_colored_pathway_by_objects mark_pathway_by_objects get_html_of_marked_pathway_by_objects";

    Dictionary<string, Func<Args, object>> Operations()
    {
        // Each id that is found gets a short record built from the entry's own fields: ENTRY, then
        // DEFINITION, then every attribute with its key in upper case. Ids that are not found are
        // dropped. KEGG's bget gives the database's full flat-file record instead.
        Dictionary<string, Func<Args, object>> ops = new Dictionary<string, Func<Args, object>>
        {
            ["list_databases"] = a => Defs(Select("database", "", null)),
            ["list_organisms"] = a => Defs(Select("organism", "", null)),
            ["list_pathways"] = a => Defs(Select("pathway", "org", a.S(0))),
            ["list_ko_classes"] = a => Defs(Select("ko_class", "parent", a.S(0))),
            ["get_genes_by_organism"] = a => Page(Select("genes", "org", a.S(0)).Select(e => e.Id), a),
            ["get_number_of_genes_by_organism"] = a => Select("genes", "org", a.S(0)).Count(),
            ["binfo"] = a => Text(Select("database", "", null).Where(d => a.S(0) == "all" || d.Id == a.S(0)),
                d => d.Id + "\t" + d.Def + "\t" + Select(d.Id, "", null).Count() + " entries"),
            ["bget"] = a => Text(Get(a.S(0)), e => "ENTRY       " + e.Id + "\nDEFINITION  " + e.Def +
                string.Concat(e.Attr.Select(x => "\n" + x.Key.ToUpperInvariant().PadRight(12) + x.Value)) + "\n///"),
            ["btit"] = a => Text(Get(a.S(0)), Title),
            ["bfind"] = a => Text(Select(Words(a.S(0))[0], "", null)
                .Where(e => Words(a.S(0)).Skip(1).All(w => e.Def.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)), Title),
            ["bconv"] = a => Text(Words(a.S(0)).SelectMany(id => Linked(id).Select(e => id + "\t" + e.Id)), x => x + "\tequivalent"),
            ["get_linkdb_by_entry"] = a => Page(Relations().Where(r => r.entry_id1 == a.S(0) && In(byId[r.entry_id2], a.S(1), "", null)), a),
            ["get_linkdb_between_databases"] = a => Page(Relations().Where(r => byId[r.entry_id1].Db == a.S(0) && byId[r.entry_id2].Db == a.S(1)), a),
            ["get_motifs_by_gene"] = a => Rows<MotifResult>("M", a.S(0), 1).Where(m => a.S(1) == "all" || m.motif_id.StartsWith(a.S(1) + ":")).ToArray(),
            ["get_genes_by_motifs"] = a => Page(Defs(Select("genes", "", null)
                .Where(e => a.List(0).All(m => Rows<MotifResult>("M", e.Id, 1).Any(r => r.motif_id == m)))), a),
            ["get_ko_by_ko_class"] = a => Defs(Follow(a.List(0), "ko", null)),
            ["get_genes_by_ko"] = a => Defs(Follow(a.List(0), "genes", a.S(1))),
            ["get_genes_by_ko_class"] = a => Page(Defs(Follow(a.List(0), "ko", null).SelectMany(k => Follow(new[] { k.Id }, "genes", a.S(1))).Distinct()), a),
            ["get_elements_by_pathway"] = a => Rows<PathwayElement>("PE", a.S(0), 2).ToArray(),
            ["get_element_relations_by_pathway"] = a => Rows<PathwayElementRelation>("PR", a.S(0), 2).ToArray(),
            ["get_references_by_pathway"] = a => Follow(a.List(0), "reference", null).Select(e => int.Parse(e.Id.Substring(5))).ToArray(),
            ["search_compounds_by_subcomp"] = a => Align("compound", Mol(a.S(0), false).Select(t => t[3]), a),
            ["search_drugs_by_subcomp"] = a => Align("drug", Mol(a.S(0), false).Select(t => t[3]), a),
            ["search_glycans_by_kcam"] = a => Align("glycan", KcfNodes(a.S(0)), a),
            ["convert_mol_to_kcf"] = a => Kcf(a.S(0)),
        };
        foreach (string op in Words(Follows))
        {
            string db = Db(op);
            ops[op] = a => Follow(a.List(0), db, a.Count > 1 ? a.S(1) : null).Select(e => e.Id).ToArray();
        }
        Dictionary<string, Func<Entry, Args, bool>> searches = new Dictionary<string, Func<Entry, Args, bool>>
        {
            ["name"] = (e, a) => e.Def.IndexOf(a.S(0), StringComparison.OrdinalIgnoreCase) >= 0,
            ["composition"] = (e, a) => Atoms(e["formula"]).OrderBy(x => x).SequenceEqual(Atoms(a.S(0)).OrderBy(x => x)),
            ["mass"] = (e, a) => Math.Abs(double.Parse(e["mass"], Inv) - a.F(0)) <= a.F(1),
        };
        foreach (string db in new[] { "compound", "glycan", "drug" })
            foreach (KeyValuePair<string, Func<Entry, Args, bool>> by in searches)
                ops["search_" + db + "s_by_" + by.Key] = a => Select(db, "", null).Where(e => by.Value(e, a)).Select(e => e.Id).ToArray();
        Dictionary<string, Func<SSDBRelation, bool>> ssdb = new Dictionary<string, Func<SSDBRelation, bool>>
        {
            ["get_best_neighbors_by_gene"] = s => s.best_flag_1to2,
            ["get_best_best_neighbors_by_gene"] = s => s.best_flag_1to2 && s.best_flag_2to1,
            ["get_reverse_best_neighbors_by_gene"] = s => s.best_flag_2to1,
            ["get_paralogs_by_gene"] = s => byId[s.genes_id1]["org"] == byId[s.genes_id2]["org"],
        };
        foreach (KeyValuePair<string, Func<SSDBRelation, bool>> kind in ssdb)
            ops[kind.Key] = a => Page(rows.Where(r => r[0] == "S" && r[1] == a.S(0)).Select(r => (SSDBRelation)Fill(typeof(SSDBRelation), r.Skip(1).Concat(new[]
                { byId[r[1]].Def, byId[r[2]].Def, byId[r[1]]["length"], byId[r[2]]["length"] }))).Where(kind.Value).OrderByDescending(s => s.sw_score), a);
        foreach (string op in Words(Pictures))
            ops[op] = a => Picture(op, a);
        return ops;
    }

    // The database an operation's name speaks of: get_enzymes_by_gene -> enzyme, search_drugs_by_name -> drug.
    static string Db(string op)
    {
        string db = Regex.Match(op, "^[a-z]+_(linked_)?([a-z]+?)s?(_|$)").Groups[2].Value;
        return db == "gene" ? "genes" : db;
    }

    static string[] Words(string s) => s.Split(new[] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries);

    static string Text<T>(IEnumerable<T> items, Func<T, string> line) => string.Concat(items.Select(x => line(x) + "\n"));

    static string Title(Entry e) => e.Id + " " + e.Def;

    static Definition[] Defs(IEnumerable<Entry> items) => items.Select(e => new Definition { entry_id = e.Id, definition = e.Def }).ToArray();

    static T[] Page<T>(IEnumerable<T> items, Args a) => items.Skip(a.I(a.Count - 2) - 1).Take(a.I(a.Count - 1)).ToArray();

    // value null or "all" matches any
    static bool In(Entry e, string db, string key, string value) => (db == "all" || e.Db == db) && (value == null || value == "all" || e[key] == value);

    IEnumerable<Entry> Select(string db, string key, string value) => entries.Where(e => In(e, db, key, value));

    IEnumerable<Entry> Get(string ids) => Words(ids).Where(byId.ContainsKey).Select(id => byId[id]);

    IEnumerable<T> Rows<T>(string kind, string key, int skip) => rows.Where(r => r[0] == kind && r[1] == key).Select(r => (T)Fill(typeof(T), r.Skip(skip)));

    // Each link read both ways: as listed ("original") and back ("reverse").
    IEnumerable<LinkDBRelation> Relations() => links.Select(l => Relation(l[0], l[1], "original")).Concat(links.Select(l => Relation(l[1], l[0], "reverse")));

    LinkDBRelation Relation(string from, string to, string type) =>
        new LinkDBRelation { entry_id1 = from, entry_id2 = to, type = type, path = byId[from].Db + "-" + byId[to].Db };

    IEnumerable<Entry> Linked(string id) => Relations().Where(r => r.entry_id1 == id).Select(r => byId[r.entry_id2]);

    // The entries of db (and of org, if given) linked to every one of ids.
    Entry[] Follow(string[] ids, string db, string org) => ids.Select(id => Linked(id).Where(e => In(e, db, "org", org))).Aggregate((x, y) => x.Intersect(y)).Distinct().ToArray();

    // The URL of the pathway's image (or HTML page) with the elements given, or those naming the objects given, marked or coloured.
    string Picture(string op, Args a)
    {
        string[] marks = a.List(1).SelectMany((x, i) => (op.EndsWith("elements") ? new[] { x }
                : rows.Where(r => r[0] == "PE" && r[1] == a.S(0) && r[4].Split(',').Contains(x)).Select(r => r[2]))
            .Select(id => id + "=" + (a.Count > 2 ? a.List(2)[i] + "," + a.List(3)[i] : "mark"))).ToArray();
        // The URL points at this server, which reads every request as a SOAP call, so fetching it
        // gives a fault and no picture; KEGG's operations give the address of a pathway map they
        // have drawn with the marks.
        return a.Url + "/pathway/" + a.S(0).Replace("path:", "") + (op.StartsWith("get_html") ? ".html?" : ".png?") + string.Join("&", marks);
    }

    // A formula or composition as its atoms or residues: C4H7NO4 -> C C C C H ... N O O O O; (Glc)2 (Gal)1 -> Glc Glc Gal.
    static IEnumerable<string> Atoms(string formula) => Regex.Matches(formula, @"\(?([A-Z][a-z]*)\)?(\d*)").Cast<Match>()
        .SelectMany(m => Enumerable.Repeat(m.Groups[1].Value, m.Groups[2].Value == "" ? 1 : int.Parse(m.Groups[2].Value)));

    // The entries of db that hold every atom (residue) of the query, each query node on a node of its own, best share first.
    StructureAlignment[] Align(string db, IEnumerable<string> query, Args a)
    {
        // Only symbols count here: each query atom or residue must take a distinct non-hydrogen
        // atom or residue of the entry's formula, bonds and linkages are ignored, and the score is
        // the share taken, 3 of 6 giving 0.5; KEGG's subcomp and KCaM searches compare the
        // structures themselves.
        string[] q = query.ToArray();
        List<StructureAlignment> found = new List<StructureAlignment>();
        foreach (Entry e in Select(db, "", null))
        {
            List<string> target = Atoms(e["formula"]).Where(x => x != "H").ToList();
            List<int> nodes = new List<int>();
            foreach (string node in q)
            {
                int k = target.IndexOf(node);
                if (k < 0)
                    break;
                target[k] = null;
                nodes.Add(k + 1);
            }
            if (nodes.Count == q.Length)
                found.Add(new StructureAlignment { target_id = e.Id, score = (float)q.Length / target.Count, query_nodes = Enumerable.Range(1, q.Length).ToArray(), target_nodes = nodes.ToArray() });
        }
        return Page(found.OrderByDescending(s => s.score), a);
    }

    // The atom lines (x y z symbol ...) or bond lines (atom atom order ...) of a MDL MOL file, split into fields.
    static string[][] Mol(string mol, bool bonds)
    {
        string[] l = mol.Replace("\r", "").Split('\n');
        int atoms = int.Parse(l[3].Substring(0, 3));
        return l.Skip(bonds ? 4 + atoms : 4).Take(bonds ? int.Parse(l[3].Substring(3, 3)) : atoms).Select(Words).ToArray();
    }

    static IEnumerable<string> KcfNodes(string kcf)
    {
        string[] l = kcf.Replace("\r", "").Split('\n');
        int i = Array.FindIndex(l, x => x.StartsWith("NODE"));
        return l.Skip(i + 1).Take(int.Parse(Words(l[i])[1])).Select(x => Words(x)[1]);
    }

    static string Kcf(string mol)
    {
        string[][] atoms = Mol(mol, false), bonds = Mol(mol, true);
        // Each node line gives only the atom's element, where KEGG's KCF gives a KEGG atom type
        // followed by the element, so these node lines have one column fewer than KEGG's.
        return "ENTRY       " + mol.Split('\n')[0].Trim() + "    Compound\nNODE        " + atoms.Length + "\n" +
            Text(atoms.Select((t, i) => (i + 1) + "   " + t[3] + "   " + t[0] + "   " + t[1]), x => "            " + x) +
            "EDGE        " + bonds.Length + "\n" + Text(bonds.Select((t, i) => (i + 1) + "     " + t[0] + " " + t[1] + " " + t[2]), x => "            " + x) + "///\n";
    }
}
