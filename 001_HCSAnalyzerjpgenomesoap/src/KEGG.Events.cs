/*
 * Declares how results of asynchronous calls on the KEGG client are delivered: one handler
 * delegate type per operation, one EventArgs class per operation that carries the outcome, and
 * private members on KEGG typed by those delegates. Every args class derives from
 * KEGGCompletedEventArgs<T>, which keeps the raw object[] of results next to the error,
 * cancellation flag and user state held by AsyncCompletedEventArgs. Reading Result first throws if
 * the call failed or was cancelled, and only then casts the first element of the results array to
 * T. The subclasses add no behavior of their own: each fixes T to one operation's result type and
 * passes its four constructor arguments through unchanged. A handler receives the sender and one
 * of these args objects, so the args type decides what Result yields.
 */
namespace HCSAnalyzer.jp.genome.soap {
    
    public partial class KEGG {
        
        /// <summary>
        /// These are plain delegate fields with no initializer, so each one holds null until code
        /// inside KEGG assigns it. Invoking a null delegate throws NullReferenceException, so a
        /// null check or ?.Invoke is needed before calling any of them.
        /// </summary>
        private get_ko_by_ko_classCompletedEventHandler get_ko_by_ko_classCompletedHandler;
        
        /// <summary>
        /// A handler stored here receives get_genes_by_koCompletedEventArgs, whose Result is typed
        /// Definition[]. The field's delegate type only accepts methods with that exact parameter
        /// list.
        /// </summary>
        private get_genes_by_koCompletedEventHandler get_genes_by_koCompletedHandler;
        
        private get_genes_by_ko_classCompletedEventHandler get_genes_by_ko_classCompletedHandler;
        
        /// <summary>
        /// The pathway-element handlers stored here and in the next field deliver arrays of two
        /// different types: PathwayElement[] here and PathwayElementRelation[] in the next, as
        /// fixed by their args classes.
        /// </summary>
        private get_elements_by_pathwayCompletedEventHandler get_elements_by_pathwayCompletedHandler;
        
        private get_element_relations_by_pathwayCompletedEventHandler get_element_relations_by_pathwayCompletedHandler;
        
        /// <summary>
        /// The coloring, marking and HTML handlers from here down to
        /// get_html_of_colored_pathway_by_objects all deliver a single string rather than an array,
        /// because each of their args classes fixes T to string.
        /// </summary>
        private color_pathway_by_elementsCompletedEventHandler color_pathway_by_elementsCompletedHandler;
        
        private get_html_of_colored_pathway_by_elementsCompletedEventHandler get_html_of_colored_pathway_by_elementsCompletedHandler;
        
        private mark_pathway_by_objectsCompletedEventHandler mark_pathway_by_objectsCompletedHandler;
        
        private color_pathway_by_objectsCompletedEventHandler color_pathway_by_objectsCompletedHandler;
        
        private get_html_of_marked_pathway_by_objectsCompletedEventHandler get_html_of_marked_pathway_by_objectsCompletedHandler;
        
        private get_html_of_colored_pathway_by_objectsCompletedEventHandler get_html_of_colored_pathway_by_objectsCompletedHandler;
        
        /// <summary>
        /// The fields from here through get_pathways_by_kos deliver string[] results. The
        /// exceptions are get_number_of_genes_by_organism, which yields an int, and
        /// convert_mol_to_kcf, which yields a string.
        /// </summary>
        private get_genes_by_pathwayCompletedEventHandler get_genes_by_pathwayCompletedHandler;
        
        private get_enzymes_by_pathwayCompletedEventHandler get_enzymes_by_pathwayCompletedHandler;
        
        private get_reactions_by_pathwayCompletedEventHandler get_reactions_by_pathwayCompletedHandler;
        
        private get_pathways_by_genesCompletedEventHandler get_pathways_by_genesCompletedHandler;
        
        private get_pathways_by_enzymesCompletedEventHandler get_pathways_by_enzymesCompletedHandler;
        
        private get_pathways_by_reactionsCompletedEventHandler get_pathways_by_reactionsCompletedHandler;
        
        private get_linked_pathwaysCompletedEventHandler get_linked_pathwaysCompletedHandler;
        
        private get_genes_by_enzymeCompletedEventHandler get_genes_by_enzymeCompletedHandler;
        
        private get_enzymes_by_geneCompletedEventHandler get_enzymes_by_geneCompletedHandler;
        
        private get_enzymes_by_reactionCompletedEventHandler get_enzymes_by_reactionCompletedHandler;
        
        private get_reactions_by_enzymeCompletedEventHandler get_reactions_by_enzymeCompletedHandler;
        
        private get_genes_by_organismCompletedEventHandler get_genes_by_organismCompletedHandler;
        
        /// <summary>
        /// This is the only field in the list whose args class fixes T to a value type, int. Its
        /// Result therefore unboxes rather than doing a reference cast, and it can never be null.
        /// </summary>
        private get_number_of_genes_by_organismCompletedEventHandler get_number_of_genes_by_organismCompletedHandler;
        
        private get_reactions_by_glycanCompletedEventHandler get_reactions_by_glycanCompletedHandler;
        
        private get_reactions_by_compoundCompletedEventHandler get_reactions_by_compoundCompletedHandler;
        
        private get_enzymes_by_glycanCompletedEventHandler get_enzymes_by_glycanCompletedHandler;
        
        private get_enzymes_by_compoundCompletedEventHandler get_enzymes_by_compoundCompletedHandler;
        
        private get_pathways_by_compoundsCompletedEventHandler get_pathways_by_compoundsCompletedHandler;
        
        private get_pathways_by_glycansCompletedEventHandler get_pathways_by_glycansCompletedHandler;
        
        private get_compounds_by_pathwayCompletedEventHandler get_compounds_by_pathwayCompletedHandler;
        
        private get_glycans_by_pathwayCompletedEventHandler get_glycans_by_pathwayCompletedHandler;
        
        private get_compounds_by_reactionCompletedEventHandler get_compounds_by_reactionCompletedHandler;
        
        private get_glycans_by_reactionCompletedEventHandler get_glycans_by_reactionCompletedHandler;
        
        private get_compounds_by_enzymeCompletedEventHandler get_compounds_by_enzymeCompletedHandler;
        
        private get_glycans_by_enzymeCompletedEventHandler get_glycans_by_enzymeCompletedHandler;
        
        /// <summary>
        /// A handler stored here receives convert_mol_to_kcfCompletedEventArgs, whose Result is a
        /// single string and not a string[] like its neighbours.
        /// </summary>
        private convert_mol_to_kcfCompletedEventHandler convert_mol_to_kcfCompletedHandler;
        
        private get_kos_by_pathwayCompletedEventHandler get_kos_by_pathwayCompletedHandler;
        
        private get_pathways_by_kosCompletedEventHandler get_pathways_by_kosCompletedHandler;
        
        private search_compounds_by_nameCompletedEventHandler search_compounds_by_nameCompletedHandler;
        
        private search_glycans_by_nameCompletedEventHandler search_glycans_by_nameCompletedHandler;
        
        private search_compounds_by_compositionCompletedEventHandler search_compounds_by_compositionCompletedHandler;
        
        private search_compounds_by_massCompletedEventHandler search_compounds_by_massCompletedHandler;
        
        private search_glycans_by_massCompletedEventHandler search_glycans_by_massCompletedHandler;
        
        private search_glycans_by_compositionCompletedEventHandler search_glycans_by_compositionCompletedHandler;
        
        /// <summary>
        /// This handler, and the one stored in search_glycans_by_kcamCompletedHandler, deliver
        /// StructureAlignment[] instead of the string[] that the surrounding search fields deliver.
        /// </summary>
        private search_compounds_by_subcompCompletedEventHandler search_compounds_by_subcompCompletedHandler;
        
        private search_glycans_by_kcamCompletedEventHandler search_glycans_by_kcamCompletedHandler;
        
        /// <summary>
        /// This field delivers LinkDBRelation[], the same result type as get_linkdb_by_entry. Their
        /// delegate types still differ, so a method written for one must be wrapped before it can
        /// be stored in the other.
        /// </summary>
        private get_linkdb_between_databasesCompletedEventHandler get_linkdb_between_databasesCompletedHandler;
        
        private search_drugs_by_nameCompletedEventHandler search_drugs_by_nameCompletedHandler;
        
        private search_drugs_by_compositionCompletedEventHandler search_drugs_by_compositionCompletedHandler;
        
        /// <summary>
        /// This is the last of the assignable fields. From the next member onward, the handler
        /// members are get-only properties.
        /// </summary>
        private search_drugs_by_massCompletedEventHandler search_drugs_by_massCompletedHandler;
        
        /// <summary>
        /// Unlike the fields above, this member has no storage of its own. Each read fetches
        /// search_drugs_by_subcompCompleted anew, so it reflects whatever that member holds at the
        /// moment of access. Because it has no setter, it cannot be assigned.
        /// </summary>
        private search_drugs_by_subcompCompletedEventHandler search_drugs_by_subcompCompletedHandler { get { return this.search_drugs_by_subcompCompleted; } }
        
        /// <summary>
        /// This property also reads through on every access, here to
        /// get_references_by_pathwayCompleted. Its handlers receive int[] results.
        /// </summary>
        private get_references_by_pathwayCompletedEventHandler get_references_by_pathwayCompletedHandler { get { return this.get_references_by_pathwayCompleted; } }
        
        /// <summary>
        /// This property reads get_drugs_by_pathwayCompleted each time it is accessed. It yields
        /// null whenever that member is null, just as the fields above do before they are assigned.
        /// </summary>
        private get_drugs_by_pathwayCompletedEventHandler get_drugs_by_pathwayCompletedHandler { get { return this.get_drugs_by_pathwayCompleted; } }
        
        /// <summary>
        /// This is the last read-through property; it returns get_pathways_by_drugsCompleted at the
        /// time of the call. Its handlers receive string[] results.
        /// </summary>
        private get_pathways_by_drugsCompletedEventHandler get_pathways_by_drugsCompletedHandler { get { return this.get_pathways_by_drugsCompleted; } }
    }
    
    /// <summary>
    /// Each operation gets its own delegate type, always with the shape (sender, operation-specific
    /// args). Delegate types are not interchangeable even when their signatures match. A method
    /// therefore fits whichever delegate names its args type, but one delegate instance cannot be
    /// assigned to another delegate type.
    /// </summary>
    public delegate void list_databasesCompletedEventHandler(object sender, list_databasesCompletedEventArgs e);
    
    public delegate void list_organismsCompletedEventHandler(object sender, list_organismsCompletedEventArgs e);
    
    public delegate void list_pathwaysCompletedEventHandler(object sender, list_pathwaysCompletedEventArgs e);
    
    public delegate void list_ko_classesCompletedEventHandler(object sender, list_ko_classesCompletedEventArgs e);
    
    /// <summary>
    /// The delegates from binfo through bconv name args classes that carry a single string result.
    /// btitCompletedEventArgs and bconvCompletedEventArgs below are the ones declared in this file.
    /// </summary>
    public delegate void binfoCompletedEventHandler(object sender, binfoCompletedEventArgs e);
    
    public delegate void bgetCompletedEventHandler(object sender, bgetCompletedEventArgs e);
    
    public delegate void bfindCompletedEventHandler(object sender, bfindCompletedEventArgs e);
    
    public delegate void btitCompletedEventHandler(object sender, btitCompletedEventArgs e);
    
    public delegate void bconvCompletedEventHandler(object sender, bconvCompletedEventArgs e);
    
    /// <summary>
    /// A handler of this type receives get_linkdb_by_entryCompletedEventArgs, whose Result is
    /// LinkDBRelation[].
    /// </summary>
    public delegate void get_linkdb_by_entryCompletedEventHandler(object sender, get_linkdb_by_entryCompletedEventArgs e);
    
    /// <summary>
    /// The next four delegates share the result type SSDBRelation[] through their args classes.
    /// Each still names its own args type, so their handlers are not interchangeable.
    /// </summary>
    public delegate void get_best_neighbors_by_geneCompletedEventHandler(object sender, get_best_neighbors_by_geneCompletedEventArgs e);
    
    public delegate void get_best_best_neighbors_by_geneCompletedEventHandler(object sender, get_best_best_neighbors_by_geneCompletedEventArgs e);
    
    public delegate void get_reverse_best_neighbors_by_geneCompletedEventHandler(object sender, get_reverse_best_neighbors_by_geneCompletedEventArgs e);
    
    public delegate void get_paralogs_by_geneCompletedEventHandler(object sender, get_paralogs_by_geneCompletedEventArgs e);
    
    /// <summary>
    /// This delegate and the next one deliver different result types, MotifResult[] for this
    /// operation and Definition[] for get_genes_by_motifs, even though their names mirror each
    /// other.
    /// </summary>
    public delegate void get_motifs_by_geneCompletedEventHandler(object sender, get_motifs_by_geneCompletedEventArgs e);
    
    public delegate void get_genes_by_motifsCompletedEventHandler(object sender, get_genes_by_motifsCompletedEventArgs e);
    
    public delegate void get_ko_by_geneCompletedEventHandler(object sender, get_ko_by_geneCompletedEventArgs e);
    
    /// <summary>
    /// This is the first delegate that KEGG also keeps a private field for,
    /// get_ko_by_ko_classCompletedHandler. From here to the end of the list, every delegate has a
    /// matching handler member.
    /// </summary>
    public delegate void get_ko_by_ko_classCompletedEventHandler(object sender, get_ko_by_ko_classCompletedEventArgs e);
    
    public delegate void get_genes_by_koCompletedEventHandler(object sender, get_genes_by_koCompletedEventArgs e);
    
    public delegate void get_genes_by_ko_classCompletedEventHandler(object sender, get_genes_by_ko_classCompletedEventArgs e);
    
    public delegate void get_elements_by_pathwayCompletedEventHandler(object sender, get_elements_by_pathwayCompletedEventArgs e);
    
    public delegate void get_element_relations_by_pathwayCompletedEventHandler(object sender, get_element_relations_by_pathwayCompletedEventArgs e);
    
    public delegate void color_pathway_by_elementsCompletedEventHandler(object sender, color_pathway_by_elementsCompletedEventArgs e);
    
    public delegate void get_html_of_colored_pathway_by_elementsCompletedEventHandler(object sender, get_html_of_colored_pathway_by_elementsCompletedEventArgs e);
    
    public delegate void mark_pathway_by_objectsCompletedEventHandler(object sender, mark_pathway_by_objectsCompletedEventArgs e);
    
    public delegate void color_pathway_by_objectsCompletedEventHandler(object sender, color_pathway_by_objectsCompletedEventArgs e);
    
    public delegate void get_html_of_marked_pathway_by_objectsCompletedEventHandler(object sender, get_html_of_marked_pathway_by_objectsCompletedEventArgs e);
    
    public delegate void get_html_of_colored_pathway_by_objectsCompletedEventHandler(object sender, get_html_of_colored_pathway_by_objectsCompletedEventArgs e);
    
    public delegate void get_genes_by_pathwayCompletedEventHandler(object sender, get_genes_by_pathwayCompletedEventArgs e);
    
    public delegate void get_enzymes_by_pathwayCompletedEventHandler(object sender, get_enzymes_by_pathwayCompletedEventArgs e);
    
    public delegate void get_reactions_by_pathwayCompletedEventHandler(object sender, get_reactions_by_pathwayCompletedEventArgs e);
    
    public delegate void get_pathways_by_genesCompletedEventHandler(object sender, get_pathways_by_genesCompletedEventArgs e);
    
    public delegate void get_pathways_by_enzymesCompletedEventHandler(object sender, get_pathways_by_enzymesCompletedEventArgs e);
    
    public delegate void get_pathways_by_reactionsCompletedEventHandler(object sender, get_pathways_by_reactionsCompletedEventArgs e);
    
    public delegate void get_linked_pathwaysCompletedEventHandler(object sender, get_linked_pathwaysCompletedEventArgs e);
    
    public delegate void get_genes_by_enzymeCompletedEventHandler(object sender, get_genes_by_enzymeCompletedEventArgs e);
    
    public delegate void get_enzymes_by_geneCompletedEventHandler(object sender, get_enzymes_by_geneCompletedEventArgs e);
    
    public delegate void get_enzymes_by_reactionCompletedEventHandler(object sender, get_enzymes_by_reactionCompletedEventArgs e);
    
    public delegate void get_reactions_by_enzymeCompletedEventHandler(object sender, get_reactions_by_enzymeCompletedEventArgs e);
    
    public delegate void get_genes_by_organismCompletedEventHandler(object sender, get_genes_by_organismCompletedEventArgs e);
    
    /// <summary>
    /// This handler's args carry an int result, so e.Result can be read without a null check.
    /// Reading it can still throw if the call failed or was cancelled.
    /// </summary>
    public delegate void get_number_of_genes_by_organismCompletedEventHandler(object sender, get_number_of_genes_by_organismCompletedEventArgs e);
    
    public delegate void get_reactions_by_glycanCompletedEventHandler(object sender, get_reactions_by_glycanCompletedEventArgs e);
    
    public delegate void get_reactions_by_compoundCompletedEventHandler(object sender, get_reactions_by_compoundCompletedEventArgs e);
    
    public delegate void get_enzymes_by_glycanCompletedEventHandler(object sender, get_enzymes_by_glycanCompletedEventArgs e);
    
    public delegate void get_enzymes_by_compoundCompletedEventHandler(object sender, get_enzymes_by_compoundCompletedEventArgs e);
    
    public delegate void get_pathways_by_compoundsCompletedEventHandler(object sender, get_pathways_by_compoundsCompletedEventArgs e);
    
    public delegate void get_pathways_by_glycansCompletedEventHandler(object sender, get_pathways_by_glycansCompletedEventArgs e);
    
    public delegate void get_compounds_by_pathwayCompletedEventHandler(object sender, get_compounds_by_pathwayCompletedEventArgs e);
    
    public delegate void get_glycans_by_pathwayCompletedEventHandler(object sender, get_glycans_by_pathwayCompletedEventArgs e);
    
    public delegate void get_compounds_by_reactionCompletedEventHandler(object sender, get_compounds_by_reactionCompletedEventArgs e);
    
    public delegate void get_glycans_by_reactionCompletedEventHandler(object sender, get_glycans_by_reactionCompletedEventArgs e);
    
    public delegate void get_compounds_by_enzymeCompletedEventHandler(object sender, get_compounds_by_enzymeCompletedEventArgs e);
    
    public delegate void get_glycans_by_enzymeCompletedEventHandler(object sender, get_glycans_by_enzymeCompletedEventArgs e);
    
    /// <summary>
    /// This handler receives a single string result; see convert_mol_to_kcfCompletedEventArgs.
    /// </summary>
    public delegate void convert_mol_to_kcfCompletedEventHandler(object sender, convert_mol_to_kcfCompletedEventArgs e);
    
    public delegate void get_kos_by_pathwayCompletedEventHandler(object sender, get_kos_by_pathwayCompletedEventArgs e);
    
    public delegate void get_pathways_by_kosCompletedEventHandler(object sender, get_pathways_by_kosCompletedEventArgs e);
    
    public delegate void search_compounds_by_nameCompletedEventHandler(object sender, search_compounds_by_nameCompletedEventArgs e);
    
    public delegate void search_glycans_by_nameCompletedEventHandler(object sender, search_glycans_by_nameCompletedEventArgs e);
    
    public delegate void search_compounds_by_compositionCompletedEventHandler(object sender, search_compounds_by_compositionCompletedEventArgs e);
    
    public delegate void search_compounds_by_massCompletedEventHandler(object sender, search_compounds_by_massCompletedEventArgs e);
    
    public delegate void search_glycans_by_massCompletedEventHandler(object sender, search_glycans_by_massCompletedEventArgs e);
    
    public delegate void search_glycans_by_compositionCompletedEventHandler(object sender, search_glycans_by_compositionCompletedEventArgs e);
    
    /// <summary>
    /// The handlers for search_compounds_by_subcomp, search_glycans_by_kcam and
    /// search_drugs_by_subcomp all deliver StructureAlignment[] through their args classes.
    /// </summary>
    public delegate void search_compounds_by_subcompCompletedEventHandler(object sender, search_compounds_by_subcompCompletedEventArgs e);
    
    public delegate void search_glycans_by_kcamCompletedEventHandler(object sender, search_glycans_by_kcamCompletedEventArgs e);
    
    public delegate void get_linkdb_between_databasesCompletedEventHandler(object sender, get_linkdb_between_databasesCompletedEventArgs e);
    
    public delegate void search_drugs_by_nameCompletedEventHandler(object sender, search_drugs_by_nameCompletedEventArgs e);
    
    public delegate void search_drugs_by_compositionCompletedEventHandler(object sender, search_drugs_by_compositionCompletedEventArgs e);
    
    public delegate void search_drugs_by_massCompletedEventHandler(object sender, search_drugs_by_massCompletedEventArgs e);
    
    public delegate void search_drugs_by_subcompCompletedEventHandler(object sender, search_drugs_by_subcompCompletedEventArgs e);
    
    /// <summary>
    /// The remaining three delegates belong to the read-through properties on KEGG rather than to
    /// stored fields.
    /// </summary>
    public delegate void get_references_by_pathwayCompletedEventHandler(object sender, get_references_by_pathwayCompletedEventArgs e);
    
    public delegate void get_drugs_by_pathwayCompletedEventHandler(object sender, get_drugs_by_pathwayCompletedEventArgs e);
    
    public delegate void get_pathways_by_drugsCompletedEventHandler(object sender, get_pathways_by_drugsCompletedEventArgs e);
    
    /// <summary>
    /// This is the shared base for every args class in this file. It stores the raw results array,
    /// and AsyncCompletedEventArgs keeps Error, Cancelled and UserState, which can be read without
    /// any check. Only Result enforces that the call succeeded before it hands back data.
    /// </summary>
    public class KEGGCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// This holds the raw return values of one call. Only index 0 is ever read; any further
        /// elements are kept but never exposed.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create completion args;
        /// outside code only receives them inside handlers. exception, cancelled and userState go
        /// to the base class unchanged.
        /// </summary>
        internal KEGGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // This stores the array reference, not a copy. If the creator changes that array
            // before Result is read, the change shows up in Result.
            this.results = results;
        }
        
        /// <summary>
        /// A handler should test e.Error and e.Cancelled first. Reading Result on a failed or
        /// cancelled call throws instead of returning a default value.
        /// </summary>
        public T Result {
            get {
                // If Error is set, this throws TargetInvocationException with Error as the inner
                // exception. Otherwise, if Cancelled is true, it throws InvalidOperationException.
                // Error is checked before Cancelled, so a call that both failed and was cancelled
                // surfaces the error.
                this.RaiseExceptionIfNecessary();
                // This casts only the first element. For example, with results = { "x" } and T =
                // string, Result returns "x". For a reference T, a null element yields null. An
                // element of a different type throws InvalidCastException, and a null or empty
                // results array throws before any cast is attempted.
                return ((T)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// This fixes T to string, so Result returns the first result element as a single string.
    /// </summary>
    public class btitCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal btitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Same shape as btitCompletedEventArgs: the result is a single string, and the subclass adds
    /// nothing beyond fixing T.
    /// </summary>
    public class bconvCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal bconvCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is LinkDBRelation[]; the example program prints entry_id1, entry_id2, type and path
    /// from elements of this type. A null array comes back as null rather than empty.
    /// </summary>
    public class get_linkdb_by_entryCompletedEventArgs : KEGGCompletedEventArgs<LinkDBRelation[]> {
        internal get_linkdb_by_entryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This is the first of four subclasses that differ only in their name, each fixing T to
    /// SSDBRelation[].
    /// </summary>
    public class get_best_neighbors_by_geneCompletedEventArgs : KEGGCompletedEventArgs<SSDBRelation[]> {
        internal get_best_neighbors_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_best_best_neighbors_by_geneCompletedEventArgs : KEGGCompletedEventArgs<SSDBRelation[]> {
        internal get_best_best_neighbors_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This is identical in behavior to the two classes above. It exists so that its delegate,
    /// get_reverse_best_neighbors_by_geneCompletedEventHandler, has a distinct parameter type.
    /// </summary>
    public class get_reverse_best_neighbors_by_geneCompletedEventArgs : KEGGCompletedEventArgs<SSDBRelation[]> {
        internal get_reverse_best_neighbors_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_paralogs_by_geneCompletedEventArgs : KEGGCompletedEventArgs<SSDBRelation[]> {
        internal get_paralogs_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is MotifResult[], the only use of that element type in this file.
    /// </summary>
    public class get_motifs_by_geneCompletedEventArgs : KEGGCompletedEventArgs<MotifResult[]> {
        internal get_motifs_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is Definition[]; the example program reads entry_id and definition from elements of
    /// this type.
    /// </summary>
    public class get_genes_by_motifsCompletedEventArgs : KEGGCompletedEventArgs<Definition[]> {
        internal get_genes_by_motifsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Unlike the neighbouring Definition[] classes, this one fixes T to string[], so Result
    /// returns bare strings.
    /// </summary>
    public class get_ko_by_geneCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_ko_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This class and the next two all fix T to Definition[].
    /// </summary>
    public class get_ko_by_ko_classCompletedEventArgs : KEGGCompletedEventArgs<Definition[]> {
        internal get_ko_by_ko_classCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_genes_by_koCompletedEventArgs : KEGGCompletedEventArgs<Definition[]> {
        internal get_genes_by_koCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_genes_by_ko_classCompletedEventArgs : KEGGCompletedEventArgs<Definition[]> {
        internal get_genes_by_ko_classCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is PathwayElement[]; the next class uses PathwayElementRelation[], so the two pathway
    /// results are not interchangeable.
    /// </summary>
    public class get_elements_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<PathwayElement[]> {
        internal get_elements_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_element_relations_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<PathwayElementRelation[]> {
        internal get_element_relations_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This class and the five that follow fix T to string, so each Result is a single string
    /// rather than an array.
    /// </summary>
    public class color_pathway_by_elementsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal color_pathway_by_elementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_html_of_colored_pathway_by_elementsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal get_html_of_colored_pathway_by_elementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class mark_pathway_by_objectsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal mark_pathway_by_objectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class color_pathway_by_objectsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal color_pathway_by_objectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_html_of_marked_pathway_by_objectsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal get_html_of_marked_pathway_by_objectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_html_of_colored_pathway_by_objectsCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal get_html_of_colored_pathway_by_objectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// The classes from here through get_pathways_by_kos fix T to string[]. The exceptions are
    /// get_number_of_genes_by_organism, which uses int, and convert_mol_to_kcf, which uses string.
    /// </summary>
    public class get_genes_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_genes_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_enzymes_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_enzymes_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_reactions_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_reactions_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_genesCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_genesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_enzymesCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_enzymesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_reactionsCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_reactionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// For string[] results, a null first element makes Result return null, so a handler iterating
    /// it must check for null first.
    /// </summary>
    public class get_linked_pathwaysCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_linked_pathwaysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_genes_by_enzymeCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_genes_by_enzymeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_enzymes_by_geneCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_enzymes_by_geneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_enzymes_by_reactionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_enzymes_by_reactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_reactions_by_enzymeCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_reactions_by_enzymeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_genes_by_organismCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_genes_by_organismCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Because T is int, the cast in Result unboxes. For example, results = { 42 } gives 42. A null
    /// first element throws NullReferenceException, and a boxed value of another numeric type, such
    /// as a long, throws InvalidCastException instead of converting.
    /// </summary>
    public class get_number_of_genes_by_organismCompletedEventArgs : KEGGCompletedEventArgs<int> {
        internal get_number_of_genes_by_organismCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_reactions_by_glycanCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_reactions_by_glycanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_reactions_by_compoundCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_reactions_by_compoundCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_enzymes_by_glycanCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_enzymes_by_glycanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_enzymes_by_compoundCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_enzymes_by_compoundCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_compoundsCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_compoundsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_glycansCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_glycansCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_compounds_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_compounds_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_glycans_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_glycans_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_compounds_by_reactionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_compounds_by_reactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_glycans_by_reactionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_glycans_by_reactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_compounds_by_enzymeCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_compounds_by_enzymeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_glycans_by_enzymeCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_glycans_by_enzymeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is a single string, in contrast to the string[] results on either side of it in this
    /// list.
    /// </summary>
    public class convert_mol_to_kcfCompletedEventArgs : KEGGCompletedEventArgs<string> {
        internal convert_mol_to_kcfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_kos_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_kos_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class get_pathways_by_kosCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_kosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_compounds_by_nameCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_compounds_by_nameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_glycans_by_nameCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_glycans_by_nameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_compounds_by_compositionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_compounds_by_compositionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_compounds_by_massCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_compounds_by_massCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_glycans_by_massCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_glycans_by_massCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_glycans_by_compositionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_glycans_by_compositionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This is the first of the StructureAlignment[] results; the kcam search and the drug subcomp
    /// search below use the same type.
    /// </summary>
    public class search_compounds_by_subcompCompletedEventArgs : KEGGCompletedEventArgs<StructureAlignment[]> {
        internal search_compounds_by_subcompCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_glycans_by_kcamCompletedEventArgs : KEGGCompletedEventArgs<StructureAlignment[]> {
        internal search_glycans_by_kcamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This shares the LinkDBRelation[] result type with get_linkdb_by_entryCompletedEventArgs.
    /// Code that handles either result can take the array as LinkDBRelation[] no matter which args
    /// it came from.
    /// </summary>
    public class get_linkdb_between_databasesCompletedEventArgs : KEGGCompletedEventArgs<LinkDBRelation[]> {
        internal get_linkdb_between_databasesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_drugs_by_nameCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_drugs_by_nameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_drugs_by_compositionCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_drugs_by_compositionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class search_drugs_by_massCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal search_drugs_by_massCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This subclass differs from search_compounds_by_subcompCompletedEventArgs only in name; both
    /// yield StructureAlignment[].
    /// </summary>
    public class search_drugs_by_subcompCompletedEventArgs : KEGGCompletedEventArgs<StructureAlignment[]> {
        internal search_drugs_by_subcompCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// T is int[], a reference type, so unlike the int case above a null first element yields null
    /// instead of throwing.
    /// </summary>
    public class get_references_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<int[]> {
        internal get_references_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result is string[], like most of the lookups here.
    /// </summary>
    public class get_drugs_by_pathwayCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_drugs_by_pathwayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// This is the last args class; like the one above it, it fixes T to string[] and adds nothing
    /// to the base class.
    /// </summary>
    public class get_pathways_by_drugsCompletedEventArgs : KEGGCompletedEventArgs<string[]> {
        internal get_pathways_by_drugsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
