/*
 * Publishes one completion event per remote call of a SOAP client built on SoapHttpClientProtocol,
 * and stores each event's subscribers in its own delegate field, named after the event with a
 * Handler suffix. Every accessor pair in this file follows the same pattern: add combines the
 * incoming delegate into that field, and remove takes it back out. Because the accessors are
 * written out, the compiler creates no field for the event itself. Code that reports a finished
 * call must therefore invoke the matching Handler field, and it must check that field for null
 * first, because it is null whenever nothing is subscribed.
 */
namespace HCSAnalyzer.jp.genome.soap {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event keeps its subscribers apart from every other event's, so a handler attached
        /// here is called only when this field is invoked, never for another operation's
        /// completion.
        /// </summary>
        public event get_reactions_by_compoundCompletedEventHandler get_reactions_by_compoundCompleted {
            // The += on a delegate field combines the two invocation lists. For example,
            // subscribing A and then B makes one invocation of the field call A first and B
            // second. If the field was null, it simply becomes A, and adding null leaves the field
            // as it was.
            add { get_reactions_by_compoundCompletedHandler += value; }
            // The -= operator removes the last occurrence of the given delegate from the list.
            // Removing a handler that was never added changes nothing, and removing the only
            // handler sets the field back to null.
            remove { get_reactions_by_compoundCompletedHandler -= value; }
        }
        
        public event get_enzymes_by_glycanCompletedEventHandler get_enzymes_by_glycanCompleted {
            add { get_enzymes_by_glycanCompletedHandler += value; }
            remove { get_enzymes_by_glycanCompletedHandler -= value; }
        }
        
        public event get_enzymes_by_compoundCompletedEventHandler get_enzymes_by_compoundCompleted {
            add { get_enzymes_by_compoundCompletedHandler += value; }
            remove { get_enzymes_by_compoundCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Subscribing the same handler twice is not deduplicated. After adding A, adding A again
        /// and removing A once, the field still holds a single A, so A still runs once per
        /// completion.
        /// </summary>
        public event get_pathways_by_compoundsCompletedEventHandler get_pathways_by_compoundsCompleted {
            add { get_pathways_by_compoundsCompletedHandler += value; }
            remove { get_pathways_by_compoundsCompletedHandler -= value; }
        }
        
        public event get_pathways_by_glycansCompletedEventHandler get_pathways_by_glycansCompleted {
            add { get_pathways_by_glycansCompletedHandler += value; }
            remove { get_pathways_by_glycansCompletedHandler -= value; }
        }
        
        public event get_compounds_by_pathwayCompletedEventHandler get_compounds_by_pathwayCompleted {
            add { get_compounds_by_pathwayCompletedHandler += value; }
            remove { get_compounds_by_pathwayCompletedHandler -= value; }
        }
        
        public event get_glycans_by_pathwayCompletedEventHandler get_glycans_by_pathwayCompleted {
            add { get_glycans_by_pathwayCompletedHandler += value; }
            remove { get_glycans_by_pathwayCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Outside the class, these events can only be subscribed to or unsubscribed from. Reading,
        /// replacing or invoking the subscriber list requires access to the private Handler field.
        /// </summary>
        public event get_compounds_by_reactionCompletedEventHandler get_compounds_by_reactionCompleted {
            add { get_compounds_by_reactionCompletedHandler += value; }
            remove { get_compounds_by_reactionCompletedHandler -= value; }
        }
        
        public event get_glycans_by_reactionCompletedEventHandler get_glycans_by_reactionCompleted {
            add { get_glycans_by_reactionCompletedHandler += value; }
            remove { get_glycans_by_reactionCompletedHandler -= value; }
        }
        
        public event get_compounds_by_enzymeCompletedEventHandler get_compounds_by_enzymeCompleted {
            add { get_compounds_by_enzymeCompletedHandler += value; }
            remove { get_compounds_by_enzymeCompletedHandler -= value; }
        }
        
        public event get_glycans_by_enzymeCompletedEventHandler get_glycans_by_enzymeCompleted {
            add { get_glycans_by_enzymeCompletedHandler += value; }
            remove { get_glycans_by_enzymeCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Subscribing a method of a long-lived object here keeps that object reachable through
        /// this client until the handler is removed with -=.
        /// </summary>
        public event convert_mol_to_kcfCompletedEventHandler convert_mol_to_kcfCompleted {
            add { convert_mol_to_kcfCompletedHandler += value; }
            remove { convert_mol_to_kcfCompletedHandler -= value; }
        }
        
        public event get_kos_by_pathwayCompletedEventHandler get_kos_by_pathwayCompleted {
            add { get_kos_by_pathwayCompletedHandler += value; }
            remove { get_kos_by_pathwayCompletedHandler -= value; }
        }
        
        public event get_pathways_by_kosCompletedEventHandler get_pathways_by_kosCompleted {
            add { get_pathways_by_kosCompletedHandler += value; }
            remove { get_pathways_by_kosCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Removal compares the delegate's target and method, so a new lambda with an identical
        /// body does not match one added earlier. Keep the delegate instance if it must be detached
        /// later.
        /// </summary>
        public event search_compounds_by_nameCompletedEventHandler search_compounds_by_nameCompleted {
            add { search_compounds_by_nameCompletedHandler += value; }
            remove { search_compounds_by_nameCompletedHandler -= value; }
        }
        
        public event search_glycans_by_nameCompletedEventHandler search_glycans_by_nameCompleted {
            add { search_glycans_by_nameCompletedHandler += value; }
            remove { search_glycans_by_nameCompletedHandler -= value; }
        }
        
        public event search_compounds_by_compositionCompletedEventHandler search_compounds_by_compositionCompleted {
            add { search_compounds_by_compositionCompletedHandler += value; }
            remove { search_compounds_by_compositionCompletedHandler -= value; }
        }
        
        public event search_compounds_by_massCompletedEventHandler search_compounds_by_massCompleted {
            add { search_compounds_by_massCompletedHandler += value; }
            remove { search_compounds_by_massCompletedHandler -= value; }
        }
        
        public event search_glycans_by_massCompletedEventHandler search_glycans_by_massCompleted {
            add { search_glycans_by_massCompletedHandler += value; }
            remove { search_glycans_by_massCompletedHandler -= value; }
        }
        
        public event search_glycans_by_compositionCompletedEventHandler search_glycans_by_compositionCompleted {
            add { search_glycans_by_compositionCompletedHandler += value; }
            remove { search_glycans_by_compositionCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Match each accessor pair to the field it uses in the code, not to its position in the
        /// sequence.
        /// </summary>
        public event search_compounds_by_subcompCompletedEventHandler search_compounds_by_subcompCompleted {
            // This accessor pair pairs the event with its own same-named field, as every other
            // pair in the class does.
            add { search_compounds_by_subcompCompletedHandler += value; }
            remove { search_compounds_by_subcompCompletedHandler -= value; }
        }
        
        public event search_glycans_by_kcamCompletedEventHandler search_glycans_by_kcamCompleted {
            add { search_glycans_by_kcamCompletedHandler += value; }
            remove { search_glycans_by_kcamCompletedHandler -= value; }
        }
        
        /// <summary>
        /// Renaming an event without also renaming the field in its accessors would send its
        /// subscribers to another operation's list.
        /// </summary>
        public event get_linkdb_between_databasesCompletedEventHandler get_linkdb_between_databasesCompleted {
            add { get_linkdb_between_databasesCompletedHandler += value; }
            remove { get_linkdb_between_databasesCompletedHandler -= value; }
        }
        
        public event search_drugs_by_nameCompletedEventHandler search_drugs_by_nameCompleted {
            add { search_drugs_by_nameCompletedHandler += value; }
            remove { search_drugs_by_nameCompletedHandler -= value; }
        }
        
        public event search_drugs_by_compositionCompletedEventHandler search_drugs_by_compositionCompleted {
            add { search_drugs_by_compositionCompletedHandler += value; }
            remove { search_drugs_by_compositionCompletedHandler -= value; }
        }
        
        public event search_drugs_by_massCompletedEventHandler search_drugs_by_massCompleted {
            // The add accessor here behaves like all the others, so the order in which handlers
            // are added to this field is the order in which they run.
            add { search_drugs_by_massCompletedHandler += value; }
            // A handler that is still attached stays in the list across later calls on the same
            // client, so it fires again for each completion until it is removed here.
            remove { search_drugs_by_massCompletedHandler -= value; }
        }
    }
}
