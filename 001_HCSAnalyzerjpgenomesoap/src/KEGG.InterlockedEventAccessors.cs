namespace HCSAnalyzer.jp.genome.soap {
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event get_ko_by_ko_classCompletedEventHandler get_ko_by_ko_classCompleted {
            // Adding the same handler twice puts it in the list twice, so it runs twice per
            // completion. Each remove then takes out only one copy.
            add {
                // Reading get_ko_by_ko_classCompletedHandler once and then looping gives lock-free subscription. Two threads
                // adding at the same moment both end up in the list, and neither has to take a
                // lock.
                get_ko_by_ko_classCompletedEventHandler handler = this.get_ko_by_ko_classCompletedHandler;
                get_ko_by_ko_classCompletedEventHandler expected;
                do {
                    // expected is the snapshot that the exchange expects to find in get_ko_by_ko_classCompletedHandler. It must be
                    // refreshed from handler on every pass, or a failed exchange would loop
                    // forever against a stale value.
                    expected = handler;
                    // Delegates are immutable, so Combine builds a new invocation list and leaves
                    // expected untouched. This is what makes it safe to throw updated away and
                    // retry when the exchange fails. Combine with a null expected returns value
                    // itself, so the first subscriber needs no special case.
                    get_ko_by_ko_classCompletedEventHandler updated = (get_ko_by_ko_classCompletedEventHandler)System.Delegate.Combine(expected, value);
                    // CompareExchange writes updated into get_ko_by_ko_classCompletedHandler only if get_ko_by_ko_classCompletedHandler still holds expected, and
                    // it always returns what get_ko_by_ko_classCompletedHandler held just before. If that differs from expected,
                    // another thread changed get_ko_by_ko_classCompletedHandler after it was read, so the loop retries with the
                    // fresh value rather than overwrite that thread's change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_ko_by_ko_classCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                // Removal follows the same read, compute and exchange pattern as add.
                // Unsubscribing can therefore race with subscribing without losing either change.
                get_ko_by_ko_classCompletedEventHandler handler = this.get_ko_by_ko_classCompletedHandler;
                get_ko_by_ko_classCompletedEventHandler expected;
                do {
                    expected = handler;
                    // Remove drops the last occurrence of value from the list. If value was never
                    // added, the same list comes back and the exchange just stores it again. If
                    // value was the only entry, the result is null and get_ko_by_ko_classCompletedHandler becomes empty.
                    get_ko_by_ko_classCompletedEventHandler updated = (get_ko_by_ko_classCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The same retry rule as in add applies. A concurrent add or remove that lands
                    // between the read and the exchange makes the returned value differ from
                    // expected, so the removal is recomputed against the newer list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_ko_by_ko_classCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        public event get_genes_by_koCompletedEventHandler get_genes_by_koCompleted
        {
            add
            {
                get_genes_by_koCompletedEventHandler handler = this.get_genes_by_koCompletedHandler;
                get_genes_by_koCompletedEventHandler expected;
                do
                {
                    expected = handler;
                    // This is the same immutable-combine step used for every event here. A new
                    // list is built each pass, so a failed exchange leaves nothing half-changed in
                    // get_genes_by_koCompletedHandler.
                    get_genes_by_koCompletedEventHandler updated = (get_genes_by_koCompletedEventHandler)System.Delegate.Combine(expected, value);
                    // get_genes_by_koCompletedHandler is replaced only if it still equals expected. The value returned is
                    // compared by reference in the loop test, because the delegate equality
                    // operators compare invocation lists and could treat a different but equal
                    // list as a match.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref get_genes_by_koCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove
            {
                get_genes_by_koCompletedEventHandler handler = this.get_genes_by_koCompletedHandler;
                get_genes_by_koCompletedEventHandler expected;
                do
                {
                    expected = handler;
                    // If value is not in get_genes_by_koCompletedHandler's list, Remove returns the list unchanged, and the
                    // loop stores that same list back without error.
                    get_genes_by_koCompletedEventHandler updated = (get_genes_by_koCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // This is the retry-on-conflict exchange. Its returned value becomes the new
                    // snapshot when another thread changed get_genes_by_koCompletedHandler first.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref get_genes_by_koCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }

        public event get_genes_by_ko_classCompletedEventHandler get_genes_by_ko_classCompleted
        {
            add
            {
                get_genes_by_ko_classCompletedEventHandler handler = this.get_genes_by_ko_classCompletedHandler;
                get_genes_by_ko_classCompletedEventHandler expected;
                do
                {
                    expected = handler;
                    // The combine and exchange on get_genes_by_ko_classCompletedHandler follow the same rules as the other events. A
                    // null get_genes_by_ko_classCompletedHandler plus value gives value, and concurrent adds are retried rather than
                    // lost.
                    get_genes_by_ko_classCompletedEventHandler updated = (get_genes_by_ko_classCompletedEventHandler)System.Delegate.Combine(expected, value);
                    // The reference test on the returned value decides whether get_genes_by_ko_classCompletedHandler was changed by
                    // another thread, and in that case the combine is redone.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref get_genes_by_ko_classCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove
            {
                get_genes_by_ko_classCompletedEventHandler handler = this.get_genes_by_ko_classCompletedHandler;
                get_genes_by_ko_classCompletedEventHandler expected;
                do
                {
                    expected = handler;
                    // Removing the sole handler leaves get_genes_by_ko_classCompletedHandler null. Removing an unknown handler
                    // changes nothing.
                    get_genes_by_ko_classCompletedEventHandler updated = (get_genes_by_ko_classCompletedEventHandler)System.Delegate.Remove(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref get_genes_by_ko_classCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }

        /// <remarks/>
        public event get_elements_by_pathwayCompletedEventHandler get_elements_by_pathwayCompleted {
            add {
                get_elements_by_pathwayCompletedEventHandler handler = this.get_elements_by_pathwayCompletedHandler;
                get_elements_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // A duplicate subscription to this event is kept as a second entry in get_elements_by_pathwayCompletedHandler, so
                    // the handler runs once for each time it was added.
                    get_elements_by_pathwayCompletedEventHandler updated = (get_elements_by_pathwayCompletedEventHandler)System.Delegate.Combine(expected, value);
                    // The exchange on get_elements_by_pathwayCompletedHandler succeeds only when no other thread has swapped the list
                    // since it was read. Otherwise the loop runs again with the list it found.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_elements_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_elements_by_pathwayCompletedEventHandler handler = this.get_elements_by_pathwayCompletedHandler;
                get_elements_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // Remove takes out the last matching entry in get_elements_by_pathwayCompletedHandler. If the list ends up empty,
                    // get_elements_by_pathwayCompletedHandler becomes null.
                    get_elements_by_pathwayCompletedEventHandler updated = (get_elements_by_pathwayCompletedEventHandler)System.Delegate.Remove(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_elements_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_element_relations_by_pathwayCompletedEventHandler get_element_relations_by_pathwayCompleted {
            add {
                get_element_relations_by_pathwayCompletedEventHandler handler = this.get_element_relations_by_pathwayCompletedHandler;
                get_element_relations_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The new list for get_element_relations_by_pathwayCompletedHandler is built from the snapshot alone. Other subscribers stay
                    // untouched until the exchange commits.
                    get_element_relations_by_pathwayCompletedEventHandler updated = (get_element_relations_by_pathwayCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_element_relations_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_element_relations_by_pathwayCompletedEventHandler handler = this.get_element_relations_by_pathwayCompletedHandler;
                get_element_relations_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_element_relations_by_pathwayCompletedEventHandler updated = (get_element_relations_by_pathwayCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // A change to get_element_relations_by_pathwayCompletedHandler by another thread during removal makes the loop run again, so
                    // no concurrent subscription is dropped.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_element_relations_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event color_pathway_by_elementsCompletedEventHandler color_pathway_by_elementsCompleted {
            add {
                color_pathway_by_elementsCompletedEventHandler handler = this.color_pathway_by_elementsCompletedHandler;
                color_pathway_by_elementsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The lock-free add to color_pathway_by_elementsCompletedHandler works like the others. It retries until the list it
                    // started from is still the current one.
                    color_pathway_by_elementsCompletedEventHandler updated = (color_pathway_by_elementsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.color_pathway_by_elementsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                color_pathway_by_elementsCompletedEventHandler handler = this.color_pathway_by_elementsCompletedHandler;
                color_pathway_by_elementsCompletedEventHandler expected;
                do {
                    expected = handler;
                    color_pathway_by_elementsCompletedEventHandler updated = (color_pathway_by_elementsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The removal from color_pathway_by_elementsCompletedHandler is recomputed on every retry, because the list it works
                    // on may have changed.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.color_pathway_by_elementsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_html_of_colored_pathway_by_elementsCompletedEventHandler get_html_of_colored_pathway_by_elementsCompleted {
            add {
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler = this.get_html_of_colored_pathway_by_elementsCompletedHandler;
                get_html_of_colored_pathway_by_elementsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_html_of_colored_pathway_by_elementsCompletedHandler combines onto the current snapshot and commits only if get_html_of_colored_pathway_by_elementsCompletedHandler is
                    // unchanged.
                    get_html_of_colored_pathway_by_elementsCompletedEventHandler updated = (get_html_of_colored_pathway_by_elementsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_colored_pathway_by_elementsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler = this.get_html_of_colored_pathway_by_elementsCompletedHandler;
                get_html_of_colored_pathway_by_elementsCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_html_of_colored_pathway_by_elementsCompletedEventHandler updated = (get_html_of_colored_pathway_by_elementsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // An unknown handler passed to remove leaves get_html_of_colored_pathway_by_elementsCompletedHandler as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_colored_pathway_by_elementsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event mark_pathway_by_objectsCompletedEventHandler mark_pathway_by_objectsCompleted {
            add {
                mark_pathway_by_objectsCompletedEventHandler handler = this.mark_pathway_by_objectsCompletedHandler;
                mark_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to mark_pathway_by_objectsCompletedHandler uses the same compare-and-retry pattern, so two threads adding
                    // at the same time both end up in mark_pathway_by_objectsCompletedHandler.
                    mark_pathway_by_objectsCompletedEventHandler updated = (mark_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mark_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                mark_pathway_by_objectsCompletedEventHandler handler = this.mark_pathway_by_objectsCompletedHandler;
                mark_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    mark_pathway_by_objectsCompletedEventHandler updated = (mark_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing the last entry sets mark_pathway_by_objectsCompletedHandler to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.mark_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event color_pathway_by_objectsCompletedEventHandler color_pathway_by_objectsCompleted {
            add {
                color_pathway_by_objectsCompletedEventHandler handler = this.color_pathway_by_objectsCompletedHandler;
                color_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The combine onto color_pathway_by_objectsCompletedHandler is committed only through the exchange. A lost race
                    // repeats the combine.
                    color_pathway_by_objectsCompletedEventHandler updated = (color_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.color_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                color_pathway_by_objectsCompletedEventHandler handler = this.color_pathway_by_objectsCompletedHandler;
                color_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    color_pathway_by_objectsCompletedEventHandler updated = (color_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The removal from color_pathway_by_objectsCompletedHandler retries on any concurrent change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.color_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_html_of_marked_pathway_by_objectsCompletedEventHandler get_html_of_marked_pathway_by_objectsCompleted {
            add {
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler = this.get_html_of_marked_pathway_by_objectsCompletedHandler;
                get_html_of_marked_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // A duplicate add to get_html_of_marked_pathway_by_objectsCompletedHandler gives two entries in its list.
                    get_html_of_marked_pathway_by_objectsCompletedEventHandler updated = (get_html_of_marked_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_marked_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler = this.get_html_of_marked_pathway_by_objectsCompletedHandler;
                get_html_of_marked_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_html_of_marked_pathway_by_objectsCompletedEventHandler updated = (get_html_of_marked_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The exchange on get_html_of_marked_pathway_by_objectsCompletedHandler commits the removal only if get_html_of_marked_pathway_by_objectsCompletedHandler still holds the snapshot.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_marked_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }

        /// <remarks/>
        public event get_html_of_colored_pathway_by_objectsCompletedEventHandler get_html_of_colored_pathway_by_objectsCompleted {
            add {
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler = this.get_html_of_colored_pathway_by_objectsCompletedHandler;
                get_html_of_colored_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The same retry-on-conflict add is used for get_html_of_colored_pathway_by_objectsCompletedHandler.
                    get_html_of_colored_pathway_by_objectsCompletedEventHandler updated = (get_html_of_colored_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_colored_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler = this.get_html_of_colored_pathway_by_objectsCompletedHandler;
                get_html_of_colored_pathway_by_objectsCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_html_of_colored_pathway_by_objectsCompletedEventHandler updated = (get_html_of_colored_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing from get_html_of_colored_pathway_by_objectsCompletedHandler leaves null when nothing remains.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_html_of_colored_pathway_by_objectsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_pathwayCompletedEventHandler get_genes_by_pathwayCompleted {
            add {
                get_genes_by_pathwayCompletedEventHandler handler = this.get_genes_by_pathwayCompletedHandler;
                get_genes_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // Concurrent subscribers to get_genes_by_pathwayCompletedHandler are all kept, because a failed exchange
                    // recomputes the list.
                    get_genes_by_pathwayCompletedEventHandler updated = (get_genes_by_pathwayCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_genes_by_pathwayCompletedEventHandler handler = this.get_genes_by_pathwayCompletedHandler;
                get_genes_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_genes_by_pathwayCompletedEventHandler updated = (get_genes_by_pathwayCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // An unknown handler leaves get_genes_by_pathwayCompletedHandler's list as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_pathwayCompletedEventHandler get_enzymes_by_pathwayCompleted {
            add {
                get_enzymes_by_pathwayCompletedEventHandler handler = this.get_enzymes_by_pathwayCompletedHandler;
                get_enzymes_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_enzymes_by_pathwayCompletedHandler uses the lock-free combine and exchange.
                    get_enzymes_by_pathwayCompletedEventHandler updated = (get_enzymes_by_pathwayCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_enzymes_by_pathwayCompletedEventHandler handler = this.get_enzymes_by_pathwayCompletedHandler;
                get_enzymes_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_enzymes_by_pathwayCompletedEventHandler updated = (get_enzymes_by_pathwayCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // A concurrent change to get_enzymes_by_pathwayCompletedHandler forces the removal to be recomputed.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_pathwayCompletedEventHandler get_reactions_by_pathwayCompleted {
            add {
                get_reactions_by_pathwayCompletedEventHandler handler = this.get_reactions_by_pathwayCompletedHandler;
                get_reactions_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The combine onto get_reactions_by_pathwayCompletedHandler is committed only when get_reactions_by_pathwayCompletedHandler is unchanged since it was
                    // read.
                    get_reactions_by_pathwayCompletedEventHandler updated = (get_reactions_by_pathwayCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_reactions_by_pathwayCompletedEventHandler handler = this.get_reactions_by_pathwayCompletedHandler;
                get_reactions_by_pathwayCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_reactions_by_pathwayCompletedEventHandler updated = (get_reactions_by_pathwayCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing the sole entry leaves get_reactions_by_pathwayCompletedHandler null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_pathwayCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_genesCompletedEventHandler get_pathways_by_genesCompleted {
            add {
                // This event uses the field get_pathways_by_genesCompletedHandler, so check which
                // field is meant before copying this accessor for a new event.
                get_pathways_by_genesCompletedEventHandler handler = this.get_pathways_by_genesCompletedHandler;
                get_pathways_by_genesCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_pathways_by_genesCompletedHandler combines onto the snapshot and retries on conflict.
                    get_pathways_by_genesCompletedEventHandler updated = (get_pathways_by_genesCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_genesCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_pathways_by_genesCompletedEventHandler handler = this.get_pathways_by_genesCompletedHandler;
                get_pathways_by_genesCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_pathways_by_genesCompletedEventHandler updated = (get_pathways_by_genesCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The removal from get_pathways_by_genesCompletedHandler is recomputed if get_pathways_by_genesCompletedHandler changed in the meantime.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_genesCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_enzymesCompletedEventHandler get_pathways_by_enzymesCompleted {
            add {
                get_pathways_by_enzymesCompletedEventHandler handler = this.get_pathways_by_enzymesCompletedHandler;
                get_pathways_by_enzymesCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_pathways_by_enzymesCompletedHandler uses the same reference-checked exchange loop.
                    get_pathways_by_enzymesCompletedEventHandler updated = (get_pathways_by_enzymesCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_enzymesCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_pathways_by_enzymesCompletedEventHandler handler = this.get_pathways_by_enzymesCompletedHandler;
                get_pathways_by_enzymesCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_pathways_by_enzymesCompletedEventHandler updated = (get_pathways_by_enzymesCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // An unknown handler leaves get_pathways_by_enzymesCompletedHandler unchanged.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_enzymesCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_reactionsCompletedEventHandler get_pathways_by_reactionsCompleted {
            add {
                get_pathways_by_reactionsCompletedEventHandler handler = this.get_pathways_by_reactionsCompletedHandler;
                get_pathways_by_reactionsCompletedEventHandler expected;
                do {
                    expected = handler;
                    // Concurrent adds to get_pathways_by_reactionsCompletedHandler are all kept, because of the retry.
                    get_pathways_by_reactionsCompletedEventHandler updated = (get_pathways_by_reactionsCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_reactionsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_pathways_by_reactionsCompletedEventHandler handler = this.get_pathways_by_reactionsCompletedHandler;
                get_pathways_by_reactionsCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_pathways_by_reactionsCompletedEventHandler updated = (get_pathways_by_reactionsCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing the last entry sets get_pathways_by_reactionsCompletedHandler to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_pathways_by_reactionsCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_linked_pathwaysCompletedEventHandler get_linked_pathwaysCompleted {
            add {
                get_linked_pathwaysCompletedEventHandler handler = this.get_linked_pathwaysCompletedHandler;
                get_linked_pathwaysCompletedEventHandler expected;
                do {
                    expected = handler;
                    // A duplicate add to get_linked_pathwaysCompletedHandler is kept as a separate entry.
                    get_linked_pathwaysCompletedEventHandler updated = (get_linked_pathwaysCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_linked_pathwaysCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_linked_pathwaysCompletedEventHandler handler = this.get_linked_pathwaysCompletedHandler;
                get_linked_pathwaysCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_linked_pathwaysCompletedEventHandler updated = (get_linked_pathwaysCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The exchange on get_linked_pathwaysCompletedHandler retries until the removal applies to the current list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_linked_pathwaysCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_enzymeCompletedEventHandler get_genes_by_enzymeCompleted {
            add {
                get_genes_by_enzymeCompletedEventHandler handler = this.get_genes_by_enzymeCompletedHandler;
                get_genes_by_enzymeCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_genes_by_enzymeCompletedHandler uses the lock-free combine.
                    get_genes_by_enzymeCompletedEventHandler updated = (get_genes_by_enzymeCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_enzymeCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_genes_by_enzymeCompletedEventHandler handler = this.get_genes_by_enzymeCompletedHandler;
                get_genes_by_enzymeCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_genes_by_enzymeCompletedEventHandler updated = (get_genes_by_enzymeCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // A removal from get_genes_by_enzymeCompletedHandler is not lost to a concurrent add.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_enzymeCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_geneCompletedEventHandler get_enzymes_by_geneCompleted {
            add {
                get_enzymes_by_geneCompletedEventHandler handler = this.get_enzymes_by_geneCompletedHandler;
                get_enzymes_by_geneCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The combine onto get_enzymes_by_geneCompletedHandler commits only when get_enzymes_by_geneCompletedHandler is unchanged.
                    get_enzymes_by_geneCompletedEventHandler updated = (get_enzymes_by_geneCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_geneCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_enzymes_by_geneCompletedEventHandler handler = this.get_enzymes_by_geneCompletedHandler;
                get_enzymes_by_geneCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_enzymes_by_geneCompletedEventHandler updated = (get_enzymes_by_geneCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // An unknown handler leaves get_enzymes_by_geneCompletedHandler as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_geneCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_reactionCompletedEventHandler get_enzymes_by_reactionCompleted {
            add {
                get_enzymes_by_reactionCompletedEventHandler handler = this.get_enzymes_by_reactionCompletedHandler;
                get_enzymes_by_reactionCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_enzymes_by_reactionCompletedHandler retries on conflict.
                    get_enzymes_by_reactionCompletedEventHandler updated = (get_enzymes_by_reactionCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_reactionCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_enzymes_by_reactionCompletedEventHandler handler = this.get_enzymes_by_reactionCompletedHandler;
                get_enzymes_by_reactionCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_enzymes_by_reactionCompletedEventHandler updated = (get_enzymes_by_reactionCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing the sole handler leaves get_enzymes_by_reactionCompletedHandler null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_enzymes_by_reactionCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_enzymeCompletedEventHandler get_reactions_by_enzymeCompleted {
            add {
                get_reactions_by_enzymeCompletedEventHandler handler = this.get_reactions_by_enzymeCompletedHandler;
                get_reactions_by_enzymeCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_reactions_by_enzymeCompletedHandler follows the same compare-and-retry rule.
                    get_reactions_by_enzymeCompletedEventHandler updated = (get_reactions_by_enzymeCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_enzymeCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_reactions_by_enzymeCompletedEventHandler handler = this.get_reactions_by_enzymeCompletedHandler;
                get_reactions_by_enzymeCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_reactions_by_enzymeCompletedEventHandler updated = (get_reactions_by_enzymeCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The removal from get_reactions_by_enzymeCompletedHandler is recomputed on a concurrent change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_enzymeCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_organismCompletedEventHandler get_genes_by_organismCompleted {
            add {
                get_genes_by_organismCompletedEventHandler handler = this.get_genes_by_organismCompletedHandler;
                get_genes_by_organismCompletedEventHandler expected;
                do {
                    expected = handler;
                    // A duplicate add to get_genes_by_organismCompletedHandler runs that handler twice.
                    get_genes_by_organismCompletedEventHandler updated = (get_genes_by_organismCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_organismCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_genes_by_organismCompletedEventHandler handler = this.get_genes_by_organismCompletedHandler;
                get_genes_by_organismCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_genes_by_organismCompletedEventHandler updated = (get_genes_by_organismCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // An unknown handler leaves get_genes_by_organismCompletedHandler unchanged.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_genes_by_organismCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_number_of_genes_by_organismCompletedEventHandler get_number_of_genes_by_organismCompleted {
            add {
                get_number_of_genes_by_organismCompletedEventHandler handler = this.get_number_of_genes_by_organismCompletedHandler;
                get_number_of_genes_by_organismCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The add to get_number_of_genes_by_organismCompletedHandler uses the same exchange loop as the other events.
                    get_number_of_genes_by_organismCompletedEventHandler updated = (get_number_of_genes_by_organismCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_number_of_genes_by_organismCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_number_of_genes_by_organismCompletedEventHandler handler = this.get_number_of_genes_by_organismCompletedHandler;
                get_number_of_genes_by_organismCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_number_of_genes_by_organismCompletedEventHandler updated = (get_number_of_genes_by_organismCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // Removing the last entry sets get_number_of_genes_by_organismCompletedHandler to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_number_of_genes_by_organismCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_glycanCompletedEventHandler get_reactions_by_glycanCompleted {
            add {
                get_reactions_by_glycanCompletedEventHandler handler = this.get_reactions_by_glycanCompletedHandler;
                get_reactions_by_glycanCompletedEventHandler expected;
                do {
                    expected = handler;
                    // The combine onto get_reactions_by_glycanCompletedHandler commits only if get_reactions_by_glycanCompletedHandler is unchanged.
                    get_reactions_by_glycanCompletedEventHandler updated = (get_reactions_by_glycanCompletedEventHandler)System.Delegate.Combine(expected, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_glycanCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
            remove {
                get_reactions_by_glycanCompletedEventHandler handler = this.get_reactions_by_glycanCompletedHandler;
                get_reactions_by_glycanCompletedEventHandler expected;
                do {
                    expected = handler;
                    get_reactions_by_glycanCompletedEventHandler updated = (get_reactions_by_glycanCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The removal from get_reactions_by_glycanCompletedHandler retries until it applies to the current list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.get_reactions_by_glycanCompletedHandler, updated, expected);
                } while ((object)handler != (object)expected);
            }
        }
    }
}
