/*
 * Runs the KEGG SOAP client class KEGG against a KeggServer on loopback, started once by
 * KeggServerFixture and shared with every test of KeggClientTests through IClassFixture. Each test
 * gets a fresh KEGG proxy aimed at the fixture's Url and checks synchronous results for the list,
 * DBGET, LinkDB, SSDB, motif, KO, pathway, search and structure operations. The Complete helper
 * turns the event-based Async methods into blocking calls, so that results, user state,
 * cancellation and faults can be asserted. The last test shows a server fault arriving as
 * SoapException on sync calls and as the Error of the event args on async ones.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using HCSAnalyzer.jp.genome.soap;
using Xunit;

namespace Tests.Kegg
{
	// The stand-in KEGG server on a free loopback port, shared by the tests of a class.
	public sealed class KeggServerFixture : IDisposable
	{
		public readonly KeggServer Server = new KeggServer();

		public readonly string Url;

		public KeggServerFixture()
		{
			// Start is given 0 and returns the port it bound, which goes into the Url; the client
			// posts to the /KEGG path on that port.
			Url = "http://127.0.0.1:" + Server.Start(0) + "/KEGG";
		}

		public void Dispose()
		{
			// xUnit calls Dispose once, after every test of the class has run, so the server
			// outlives each single test.
			Server.Stop();
		}
	}

	// The KEGG client against the stand-in; every expected value follows from the stand-in's kegg-data.txt.
	public class KeggClientTests : IClassFixture<KeggServerFixture>
	{
		/// <summary>
		/// MOL text with 9 atoms and 8 bonds, as its counts line gives; the NODE 9 and EDGE 8
		/// checks on the KCF conversion and the nine query_nodes of the structure search rest on
		/// these counts.
		/// </summary>
		const string Mol = "aspartate\n  made-up\n\n  9  8  0  0  0  0  0  0  0  0999 V2000\n" +
			"    0.0000    0.0000    0.0000 C   0  0\n    1.0000    0.0000    0.0000 C   0  0\n    2.0000    0.0000    0.0000 C   0  0\n" +
			"    3.0000    0.0000    0.0000 C   0  0\n    1.0000    1.0000    0.0000 N   0  0\n   -1.0000    0.5000    0.0000 O   0  0\n" +
			"   -1.0000   -0.5000    0.0000 O   0  0\n    4.0000    0.5000    0.0000 O   0  0\n    4.0000   -0.5000    0.0000 O   0  0\n" +
			"  1  2  1  0\n  2  3  1  0\n  3  4  1  0\n  2  5  1  0\n  1  6  2  0\n  1  7  1  0\n  4  8  2  0\n  4  9  1  0\nM  END\n";

		private readonly KEGG kegg;

		public KeggClientTests(KeggServerFixture fixture)
		{
			// xUnit builds a new test-class instance per test, so each test has its own proxy and
			// Completed handlers added in one test never reach another.
			kegg = new KEGG { Url = fixture.Url };
		}

		private static string[] Ids(Definition[] definitions)
		{
			// Projects entry_id in order, so that Definition arrays can be compared element by
			// element with Assert.Equal.
			return definitions.Select(d => d.entry_id).ToArray();
		}

		// Starts an async call and returns the event arguments its Completed event brings.
		private static T Complete<T>(Action<Action<T>> start)
		{
			T args = default(T);
			// Set from the completion callback. Wait below blocks on it.
			ManualResetEventSlim done = new ManualResetEventSlim();
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);   // completions on the thread pool, not on the test's blocked thread
			start(e => { args = e; done.Set(); });
			// The Async methods capture the current context when they start, so the context only
			// needs to be cleared around start and is restored at once afterwards.
			SynchronizationContext.SetSynchronizationContext(context);
			// Waits at most 10 seconds. A false result fails the test instead of hanging it.
			Assert.True(done.Wait(10000));
			// args is assigned before done.Set, so it holds the event args once Wait has returned
			// true.
			return args;
		}

		[Fact]
		public void ListsDatabasesOrganismsPathwaysAndKoClasses()
		{
			Assert.Equal(new[] { "genes", "pathway", "enzyme", "reaction", "compound", "glycan", "drug", "ko" }, Ids(kegg.list_databases()));
			// Index 1 is the second organism in the listing.
			Assert.Equal("Examplia secunda", kegg.list_organisms()[1].definition);
			Assert.Equal(new[] { "path:exa00260", "path:exa00300", "path:exa00500" }, Ids(kegg.list_pathways("exa")));
			Assert.Equal(new[] { "01110", "01150" }, Ids(kegg.list_ko_classes("01100")));
		}

		[Fact]
		public void DbgetAnswersInfoEntriesSearchesTitlesAndConversions()
		{
			Assert.Equal("compound\tKEGG COMPOUND - small molecules\t5 entries\n", kegg.binfo("compound"));
			Assert.Equal("ENTRY       cpd:C00049\nDEFINITION  L-Aspartate; L-Aspartic acid\nFORMULA     C4H7NO4\nMASS        133.0375\n///\n", kegg.bget("cpd:C00049"));
			Assert.Equal("cpd:C00049 L-Aspartate; L-Aspartic acid\ncpd:C03082 4-Phospho-L-aspartate\n", kegg.bfind("compound aspartate"));
			Assert.Equal("exa:g002 thrB; homoserine kinase\nec:2.7.1.39 homoserine kinase\n", kegg.btit("exa:g002 ec:2.7.1.39"));
			Assert.Equal("ncbi-geneid:900001\texa:g001\tequivalent\n", kegg.bconv("ncbi-geneid:900001"));
		}

		[Fact]
		public void LinkDbGivesTheLinksOfAnEntryAndBetweenDatabases()
		{
			// Start 1 and at most 10 results. Single also asserts that exactly one link comes
			// back.
			LinkDBRelation link = kegg.get_linkdb_by_entry("exa:g001", "enzyme", 1, 10).Single();
			Assert.Equal(new[] { "exa:g001", "ec:2.7.2.4", "original", "genes-enzyme" }, new[] { link.entry_id1, link.entry_id2, link.type, link.path });
			// Start 2 and count 3 page the between-database links, so only the second to fourth
			// relations are returned.
			Assert.Equal(new[] { "ko:K00872", "ko:K01733", "ko:K00928" },
				kegg.get_linkdb_between_databases("genes", "ko", 2, 3).Select(r => r.entry_id2));
		}

		[Fact]
		public void SsdbGivesBestBestBestReverseBestNeighboursAndParalogs()
		{
			SSDBRelation best = kegg.get_best_neighbors_by_gene("exa:g001", 1, 10).Single();
			Assert.Equal("exb:h001", best.genes_id2);
			// The arrays hold boxed values. The float literal 940.5f matches the type of
			// bit_score, and the other literals match their fields.
			Assert.Equal(new object[] { 4100, 940.5f, 815, "aspartate kinase", true }, new object[] { best.sw_score, best.bit_score, best.length2, best.definition2, best.best_flag_2to1 });
			Assert.Equal("exb:h001", kegg.get_best_best_neighbors_by_gene("exa:g001", 1, 10).Single().genes_id2);
			Assert.Equal(new[] { "exb:h001", "exb:h003" }, kegg.get_reverse_best_neighbors_by_gene("exa:g001", 1, 10).Select(r => r.genes_id2));
			Assert.Equal("exa:g004", kegg.get_paralogs_by_gene("exa:g001", 1, 10).Single().genes_id2);
		}

		[Fact]
		public void MotifsOfAGeneAndGenesOfMotifs()
		{
			MotifResult[] motifs = kegg.get_motifs_by_gene("exa:g001", "pfam");
			Assert.Equal(new[] { "pfam:AA_kinase", "pfam:Homoserine_dh" }, motifs.Select(m => m.motif_id));
			Assert.Equal(new object[] { 465, 810, 3.4e-90 }, new object[] { motifs[1].start_position, motifs[1].end_position, motifs[1].evalue });
			Assert.Equal(3, kegg.get_motifs_by_gene("exa:g001", "all").Length);
			Assert.Equal(new[] { "exa:g001", "exa:g004" }, Ids(kegg.get_genes_by_motifs(new[] { "pfam:AA_kinase" }, 1, 10)));
			// Passing two motifs narrows the result to genes that have both. Here exa:g004 carries
			// only pfam:AA_kinase, so only exa:g001 remains.
			Assert.Equal(new[] { "exa:g001" }, Ids(kegg.get_genes_by_motifs(new[] { "pfam:AA_kinase", "prosite:PS00324" }, 1, 10)));
		}

		[Fact]
		public void KoOfGenesAndClassesAndGenesOfKos()
		{
			Assert.Equal(new[] { "ko:K00928" }, kegg.get_ko_by_gene("exa:g004"));
			Assert.Equal("malZ; alpha-glucosidase", kegg.get_ko_by_ko_class("01110").Single().definition);
			Assert.Equal(new[] { "exa:g001", "exa:g004", "exb:h001" }, Ids(kegg.get_genes_by_ko("ko:K00928", "all")));
			// The second argument filters by organism. "exb" keeps just exb:h001 of the three
			// genes that "all" gives.
			Assert.Equal(new[] { "exb:h001" }, Ids(kegg.get_genes_by_ko("ko:K00928", "exb")));
			// Paging starts at 1. With start 2 and count 3, the second to fourth genes of the
			// class are returned.
			Assert.Equal(new[] { "exa:g004", "exa:g002", "exa:g003" }, Ids(kegg.get_genes_by_ko_class("01150", "exa", 2, 3)));
		}

		[Fact]
		public void ElementsOfAPathwayAndTheirRelationsWithSubtypes()
		{
			PathwayElement[] elements = kegg.get_elements_by_pathway("path:exa00300");
			Assert.Equal(new[] { "exa:g001", "exa:g004" }, elements[0].names);
			// element_id starts at 1 while the array starts at 0, so elements[3] is element 4.
			Assert.Equal(new object[] { 4, "compound", "cpd:C03082" }, new object[] { elements[3].element_id, elements[3].type, elements[3].names.Single() });
			Assert.Equal(new[] { 2, 3 }, kegg.get_elements_by_pathway("path:exa00260")[7].components);
			PathwayElementRelation relation = kegg.get_element_relations_by_pathway("path:exa00260")[1];
			Assert.Equal(new object[] { 2, 3, "ECrel" }, new object[] { relation.element_id1, relation.element_id2, relation.type });
			// Each subtype is joined as relation:element_id:type, so the two subtypes can be
			// compared as strings.
			Assert.Equal(new[] { "compound:5:ECrel", "activation:8:PPrel" }, relation.subtypes.Select(s => s.relation + ":" + s.element_id + ":" + s.type));
		}

		[Fact]
		public void MarkingAndColouringGiveTheImageOrPageUrl()
		{
			// The returned links are built on the client's own Url, so the expected prefix follows
			// it.
			string map = kegg.Url + "/pathway/exa00300";
			// Element ids are paired in order with the foreground and background colours. For
			// example, id 1 takes red and yellow, giving 1=red,yellow.
			Assert.Equal(map + ".png?1=red,yellow&3=blue,white", kegg.color_pathway_by_elements("path:exa00300", new[] { 1, 3 }, new[] { "red", "blue" }, new[] { "yellow", "white" }));
			// Objects are resolved to element ids first: exa:g004 is a name of element 1 and
			// cpd:C03082 is element 4, as the element test shows.
			Assert.Equal(map + ".html?1=green,black&4=green,black", kegg.get_html_of_colored_pathway_by_objects("path:exa00300", new[] { "exa:g004", "cpd:C03082" }, new[] { "green", "green" }, new[] { "black", "black" }));
			Assert.Equal(map + ".png?2=mark", kegg.mark_pathway_by_objects("path:exa00300", new[] { "exa:g005" }));
		}

		[Fact]
		public void LinksBetweenPathwaysGenesEnzymesReactionsCompoundsGlycansDrugsAndKos()
		{
			Assert.Equal(new[] { "exa:g001", "exa:g002", "exa:g003" }, kegg.get_genes_by_pathway("path:exa00260"));
			Assert.Equal(new[] { "path:exa00300" }, kegg.get_pathways_by_genes(new[] { "exa:g001", "exa:g004" }));
			Assert.Equal(new[] { "path:exb00260" }, kegg.get_pathways_by_kos(new[] { "ko:K00928" }, "exb"));
			Assert.Equal(new[] { "exa:g001", "exa:g004" }, kegg.get_genes_by_enzyme("ec:2.7.2.4", "exa"));
			Assert.Equal(new[] { "ec:2.7.2.4" }, kegg.get_enzymes_by_compound("cpd:C00049"));
			Assert.Equal(new[] { "cpd:C00188" }, kegg.get_compounds_by_reaction("rn:R01466"));
			Assert.Equal(new[] { "gl:G00101", "gl:G00102" }, kegg.get_glycans_by_enzyme("ec:3.2.1.20"));
			Assert.Equal(new[] { "dr:D00001" }, kegg.get_drugs_by_pathway("path:exa00260"));
			Assert.Equal(new[] { "path:exa00260" }, kegg.get_linked_pathways("path:exa00300"));
			Assert.Equal(new[] { 10000001, 10000002 }, kegg.get_references_by_pathway("path:exa00260"));
		}

		[Fact]
		public void GenesOfAnOrganismPagedAndTheirNumber()
		{
			Assert.Equal(new[] { "exa:g002", "exa:g003", "exa:g004" }, kegg.get_genes_by_organism("exa", 2, 3));
			// The count covers every gene of the organism, unlike the paged listing above.
			Assert.Equal(6, kegg.get_number_of_genes_by_organism("exa"));
		}

		[Fact]
		public void CompoundsGlycansAndDrugsByNameCompositionAndMass()
		{
			Assert.Equal(new[] { "cpd:C00188" }, kegg.search_compounds_by_name("threonine"));
			Assert.Equal(new[] { "cpd:C00263", "cpd:C00188" }, kegg.search_compounds_by_composition("C4H9NO3"));
			// Mass 133.04 with tolerance 0.01 spans 133.03 to 133.05, which takes in the 133.0375
			// that bget shows for cpd:C00049.
			Assert.Equal(new[] { "cpd:C00049" }, kegg.search_compounds_by_mass(133.04f, 0.01f));
			Assert.Equal(new[] { "gl:G00101" }, kegg.search_glycans_by_composition("(Gal)1 (Glc)2"));
			Assert.Equal(new[] { "dr:D00001" }, kegg.search_drugs_by_mass(119.06f, 0.01f));
			Assert.Equal(new[] { "dr:D00002" }, kegg.search_drugs_by_name("aspartic"));
		}

		[Fact]
		public void StructureSearchAndMolToKcf()
		{
			StructureAlignment[] found = kegg.search_compounds_by_subcomp(Mol, 1, 10);
			Assert.Equal(new[] { "cpd:C00049", "cpd:C03082", "cpd:C00002" }, found.Select(s => s.target_id));
			// 9f / 13 is a float division, so the expected value has the same type as score.
			Assert.Equal(new object[] { 1f, 9f / 13 }, new object[] { found[0].score, found[1].score });
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, found[1].query_nodes);
			Assert.Equal("dr:D00002", kegg.search_drugs_by_subcomp(Mol, 1, 10).Single().target_id);
			string kcf = kegg.convert_mol_to_kcf(Mol);
			Assert.StartsWith("ENTRY       aspartate    Compound\nNODE        9\n            1   C   0.0000   0.0000\n", kcf);
			Assert.Contains("\nEDGE        8\n            1     1 2 1\n", kcf);
			Assert.EndsWith("            8     4 9 1\n///\n", kcf);
			// KCaM query of two Glc nodes joined by one edge, run with the "gapped" and "local"
			// options and paged from 1, 10 at most.
			StructureAlignment[] glycans = kegg.search_glycans_by_kcam("ENTRY  q  Glycan\nNODE  2\n  1  Glc  0  0\n  2  Glc  -8  0\nEDGE  1\n  1  2:a1  1:4\n///\n", "gapped", "local", 1, 10);
			Assert.Equal(new[] { "gl:G00102", "gl:G00101" }, glycans.Select(s => s.target_id));
			Assert.Equal(new[] { 1, 2 }, glycans[1].target_nodes);
		}

		[Fact]
		public void AsyncCallsRaiseTheirCompletedEventsWithTheResultOrCancelled()
		{
			// Each lambda subscribes to Completed before calling the Async method, so the event
			// cannot fire unobserved.
			Assert.Equal(2, Complete<list_organismsCompletedEventArgs>(done => { kegg.list_organismsCompleted += (s, e) => done(e); kegg.list_organismsAsync(); }).Result.Length);
			Assert.Equal(3, Complete<get_genes_by_koCompletedEventArgs>(done => { kegg.get_genes_by_koCompleted += (s, e) => done(e); kegg.get_genes_by_koAsync("ko:K00928", "all"); }).Result.Length);
			Assert.Equal(new[] { "cpd:C00188" }, Complete<search_compounds_by_nameCompletedEventArgs>(done => { kegg.search_compounds_by_nameCompleted += (s, e) => done(e); kegg.search_compounds_by_nameAsync("threonine"); }).Result);
			get_references_by_pathwayCompletedEventArgs references = Complete<get_references_by_pathwayCompletedEventArgs>(done => { kegg.get_references_by_pathwayCompleted += (s, e) => done(e); kegg.get_references_by_pathwayAsync("path:exa00300", "state"); });
			// The extra argument given to the Async call comes back unchanged as UserState.
			Assert.Equal(new object[] { 10000002, "state" }, new[] { references.Result.Single(), references.UserState });
			// CancelAsync of a call that a silent listener leaves pending
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			try
			{
				KEGG unanswered = new KEGG { Url = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/KEGG" };
				object state = new object();
				// CancelAsync gets the same state object that started the call. Completed still
				// fires, with Cancelled set.
				Assert.True(Complete<list_databasesCompletedEventArgs>(done => { unanswered.list_databasesCompleted += (s, e) => done(e); unanswered.list_databasesAsync(state); unanswered.CancelAsync(state); }).Cancelled);
			}
			finally
			{
				// Stopped in finally so that the port is released even when the assertion fails.
				silent.Stop();
			}
		}

		[Fact]
		public void AFaultReachesTheCallerAsSoapExceptionAndTheEventAsError()
		{
			// An empty gene list makes the server fault. The fault code name is "Server".
			SoapException fault = Assert.Throws<SoapException>(() => kegg.get_pathways_by_genes(new string[0]));
			Assert.Equal("Server", fault.Code.Name);
			Assert.Throws<SoapException>(() => kegg.search_compounds_by_subcomp("not a MOL file", 1, 10));
			convert_mol_to_kcfCompletedEventArgs failed = Complete<convert_mol_to_kcfCompletedEventArgs>(done => { kegg.convert_mol_to_kcfCompleted += (s, e) => done(e); kegg.convert_mol_to_kcfAsync("not a MOL file"); });
			Assert.IsType<SoapException>(failed.Error);
			// Reading Result of args that carry an Error throws TargetInvocationException, with
			// the SoapException as its inner exception.
			Assert.IsType<SoapException>(Assert.Throws<TargetInvocationException>(() => failed.Result).InnerException);
		}
	}
}
