namespace HCSAnalyzer.jp.genome.soap {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event stores its handlers in its own delegate field, so a handler added here is
        /// reached only through that field, not through any other completion event in this class.
        /// </summary>
        public event get_reactions_by_compoundCompletedEventHandler get_reactions_by_compoundCompleted {
            // Subscribing works even before any handler exists, because combining onto a null
            // delegate yields the handler itself. Adding the same handler twice keeps both copies,
            // so it would run twice per notice.
            add { be += value; }
            // Removing a handler that was never added leaves the field unchanged and throws
            // nothing. If a handler was added twice, one removal drops only its last added copy.
            remove { be -= value; }
        }
        
        /// <summary>
        /// Like the other accessors here, these combine and remove with a plain read-modify-write
        /// and no lock. Subscribe and unsubscribe from one thread, since two threads doing it at
        /// once can lose a change.
        /// </summary>
        public event get_enzymes_by_glycanCompletedEventHandler get_enzymes_by_glycanCompleted {
            add { bf += value; }
            remove { bf -= value; }
        }
        
        public event get_enzymes_by_compoundCompletedEventHandler get_enzymes_by_compoundCompleted {
            add { bg += value; }
            remove { bg -= value; }
        }
        
        public event get_pathways_by_compoundsCompletedEventHandler get_pathways_by_compoundsCompleted {
            add { bh += value; }
            remove { bh -= value; }
        }
        
        public event get_pathways_by_glycansCompletedEventHandler get_pathways_by_glycansCompleted {
            add { bi += value; }
            remove { bi -= value; }
        }
        
        public event get_compounds_by_pathwayCompletedEventHandler get_compounds_by_pathwayCompleted {
            add { bj += value; }
            remove { bj -= value; }
        }
        
        public event get_glycans_by_pathwayCompletedEventHandler get_glycans_by_pathwayCompleted {
            add { bk += value; }
            remove { bk -= value; }
        }
        
        public event get_compounds_by_reactionCompletedEventHandler get_compounds_by_reactionCompleted {
            add { bl += value; }
            remove { bl -= value; }
        }
        
        public event get_glycans_by_reactionCompletedEventHandler get_glycans_by_reactionCompleted {
            add { bm += value; }
            remove { bm -= value; }
        }
        
        public event get_compounds_by_enzymeCompletedEventHandler get_compounds_by_enzymeCompleted {
            add { bn += value; }
            remove { bn -= value; }
        }
        
        public event get_glycans_by_enzymeCompletedEventHandler get_glycans_by_enzymeCompleted {
            add { bo += value; }
            remove { bo -= value; }
        }
        
        public event convert_mol_to_kcfCompletedEventHandler convert_mol_to_kcfCompleted {
            add { bp += value; }
            remove { bp -= value; }
        }
        
        public event get_kos_by_pathwayCompletedEventHandler get_kos_by_pathwayCompleted {
            add { bq += value; }
            remove { bq -= value; }
        }
        
        public event get_pathways_by_kosCompletedEventHandler get_pathways_by_kosCompleted {
            add { br += value; }
            remove { br -= value; }
        }
        
        /// <summary>
        /// The search events follow the same pattern as the get events above: one private delegate
        /// field per event, with add and remove forwarding straight to it.
        /// </summary>
        public event search_compounds_by_nameCompletedEventHandler search_compounds_by_nameCompleted {
            add { bs += value; }
            remove { bs -= value; }
        }
        
        public event search_glycans_by_nameCompletedEventHandler search_glycans_by_nameCompleted {
            add { bt += value; }
            remove { bt -= value; }
        }
        
        public event search_compounds_by_compositionCompletedEventHandler search_compounds_by_compositionCompleted {
            add { bu += value; }
            remove { bu -= value; }
        }
        
        public event search_compounds_by_massCompletedEventHandler search_compounds_by_massCompleted {
            add { bv += value; }
            remove { bv -= value; }
        }
        
        public event search_glycans_by_massCompletedEventHandler search_glycans_by_massCompleted {
            add { bw += value; }
            remove { bw -= value; }
        }
        
        public event search_glycans_by_compositionCompletedEventHandler search_glycans_by_compositionCompleted {
            add { bx += value; }
            remove { bx -= value; }
        }
        
        /// <summary>
        /// This event's field name is not the next letter after the previous event's field. Match
        /// each accessor pair to the field it uses in the code, not to its position in the
        /// sequence.
        /// </summary>
        public event search_compounds_by_subcompCompletedEventHandler search_compounds_by_subcompCompleted {
            add { bz += value; }
            remove { bz -= value; }
        }
        
        public event search_glycans_by_kcamCompletedEventHandler search_glycans_by_kcamCompleted {
            add { ca += value; }
            remove { ca -= value; }
        }
        
        /// <summary>
        /// This event is the one that reports database link lookups. It stores its handlers the
        /// same way as the others.
        /// </summary>
        public event get_linkdb_between_databasesCompletedEventHandler get_linkdb_between_databasesCompleted {
            add { cb += value; }
            remove { cb -= value; }
        }
        
        public event search_drugs_by_nameCompletedEventHandler search_drugs_by_nameCompleted {
            add { cc += value; }
            remove { cc -= value; }
        }
        
        public event search_drugs_by_compositionCompletedEventHandler search_drugs_by_compositionCompleted {
            add { cd += value; }
            remove { cd -= value; }
        }
        
        public event search_drugs_by_massCompletedEventHandler search_drugs_by_massCompleted {
            add { ce += value; }
            remove { ce -= value; }
        }
    }
}
