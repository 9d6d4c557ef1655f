namespace HCSAnalyzer.jp.genome.soap {
    public partial class KEGG : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event get_ko_by_ko_classCompletedEventHandler get_ko_by_ko_classCompleted {
            // Adding the same handler twice puts it in the list twice, so it runs twice per
            // completion. Each remove then takes out only one copy.
            add {
                // Reading ae once and then looping gives lock-free subscription. Two threads
                // adding at the same moment both end up in the list, and neither has to take a
                // lock.
                get_ko_by_ko_classCompletedEventHandler handler = this.ae;
                get_ko_by_ko_classCompletedEventHandler handler2;
                do {
                    // handler2 is the snapshot that the exchange expects to find in ae. It must be
                    // refreshed from handler on every pass, or a failed exchange would loop
                    // forever against a stale value.
                    handler2 = handler;
                    // Delegates are immutable, so Combine builds a new invocation list and leaves
                    // handler2 untouched. This is what makes it safe to throw handler3 away and
                    // retry when the exchange fails. Combine with a null handler2 returns value
                    // itself, so the first subscriber needs no special case.
                    get_ko_by_ko_classCompletedEventHandler handler3 = (get_ko_by_ko_classCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // CompareExchange writes handler3 into ae only if ae still holds handler2, and
                    // it always returns what ae held just before. If that differs from handler2,
                    // another thread changed ae after it was read, so the loop retries with the
                    // fresh value rather than overwrite that thread's change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ae, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                // Removal follows the same read, compute and exchange pattern as add.
                // Unsubscribing can therefore race with subscribing without losing either change.
                get_ko_by_ko_classCompletedEventHandler handler = this.ae;
                get_ko_by_ko_classCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Remove drops the last occurrence of value from the list. If value was never
                    // added, the same list comes back and the exchange just stores it again. If
                    // value was the only entry, the result is null and ae becomes empty.
                    get_ko_by_ko_classCompletedEventHandler handler3 = (get_ko_by_ko_classCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The same retry rule as in add applies. A concurrent add or remove that lands
                    // between the read and the exchange makes the returned value differ from
                    // handler2, so the removal is recomputed against the newer list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ae, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        public event get_genes_by_koCompletedEventHandler get_genes_by_koCompleted
        {
            add
            {
                get_genes_by_koCompletedEventHandler handler = this.af;
                get_genes_by_koCompletedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // This is the same immutable-combine step used for every event here. A new
                    // list is built each pass, so a failed exchange leaves nothing half-changed in
                    // af.
                    get_genes_by_koCompletedEventHandler handler3 = (get_genes_by_koCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // af is replaced only if it still equals handler2. The value returned is
                    // compared by reference in the loop test, because the delegate equality
                    // operators compare invocation lists and could treat a different but equal
                    // list as a match.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref af, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove
            {
                get_genes_by_koCompletedEventHandler handler = this.af;
                get_genes_by_koCompletedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // If value is not in af's list, Remove returns the list unchanged, and the
                    // loop stores that same list back without error.
                    get_genes_by_koCompletedEventHandler handler3 = (get_genes_by_koCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // This is the retry-on-conflict exchange. Its returned value becomes the new
                    // snapshot when another thread changed af first.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref af, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        public event get_genes_by_ko_classCompletedEventHandler get_genes_by_ko_classCompleted
        {
            add
            {
                get_genes_by_ko_classCompletedEventHandler handler = this.ag;
                get_genes_by_ko_classCompletedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // The combine and exchange on ag follow the same rules as the other events. A
                    // null ag plus value gives value, and concurrent adds are retried rather than
                    // lost.
                    get_genes_by_ko_classCompletedEventHandler handler3 = (get_genes_by_ko_classCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The reference test on the returned value decides whether ag was changed by
                    // another thread, and in that case the combine is redone.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref ag, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove
            {
                get_genes_by_ko_classCompletedEventHandler handler = this.ag;
                get_genes_by_ko_classCompletedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Removing the sole handler leaves ag null. Removing an unknown handler
                    // changes nothing.
                    get_genes_by_ko_classCompletedEventHandler handler3 = (get_genes_by_ko_classCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref ag, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <remarks/>
        public event get_elements_by_pathwayCompletedEventHandler get_elements_by_pathwayCompleted {
            add {
                get_elements_by_pathwayCompletedEventHandler handler = this.ah;
                get_elements_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A duplicate subscription to this event is kept as a second entry in ah, so
                    // the handler runs once for each time it was added.
                    get_elements_by_pathwayCompletedEventHandler handler3 = (get_elements_by_pathwayCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    // The exchange on ah succeeds only when no other thread has swapped the list
                    // since it was read. Otherwise the loop runs again with the list it found.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ah, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_elements_by_pathwayCompletedEventHandler handler = this.ah;
                get_elements_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Remove takes out the last matching entry in ah. If the list ends up empty,
                    // ah becomes null.
                    get_elements_by_pathwayCompletedEventHandler handler3 = (get_elements_by_pathwayCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ah, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_element_relations_by_pathwayCompletedEventHandler get_element_relations_by_pathwayCompleted {
            add {
                get_element_relations_by_pathwayCompletedEventHandler handler = this.ai;
                get_element_relations_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The new list for ai is built from the snapshot alone. Other subscribers stay
                    // untouched until the exchange commits.
                    get_element_relations_by_pathwayCompletedEventHandler handler3 = (get_element_relations_by_pathwayCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ai, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_element_relations_by_pathwayCompletedEventHandler handler = this.ai;
                get_element_relations_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_element_relations_by_pathwayCompletedEventHandler handler3 = (get_element_relations_by_pathwayCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // A change to ai by another thread during removal makes the loop run again, so
                    // no concurrent subscription is dropped.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ai, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event color_pathway_by_elementsCompletedEventHandler color_pathway_by_elementsCompleted {
            add {
                color_pathway_by_elementsCompletedEventHandler handler = this.aj;
                color_pathway_by_elementsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The lock-free add to aj works like the others. It retries until the list it
                    // started from is still the current one.
                    color_pathway_by_elementsCompletedEventHandler handler3 = (color_pathway_by_elementsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aj, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                color_pathway_by_elementsCompletedEventHandler handler = this.aj;
                color_pathway_by_elementsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    color_pathway_by_elementsCompletedEventHandler handler3 = (color_pathway_by_elementsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The removal from aj is recomputed on every retry, because the list it works
                    // on may have changed.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aj, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_html_of_colored_pathway_by_elementsCompletedEventHandler get_html_of_colored_pathway_by_elementsCompleted {
            add {
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler = this.ak;
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to ak combines onto the current snapshot and commits only if ak is
                    // unchanged.
                    get_html_of_colored_pathway_by_elementsCompletedEventHandler handler3 = (get_html_of_colored_pathway_by_elementsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ak, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler = this.ak;
                get_html_of_colored_pathway_by_elementsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_html_of_colored_pathway_by_elementsCompletedEventHandler handler3 = (get_html_of_colored_pathway_by_elementsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // An unknown handler passed to remove leaves ak as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ak, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event mark_pathway_by_objectsCompletedEventHandler mark_pathway_by_objectsCompleted {
            add {
                mark_pathway_by_objectsCompletedEventHandler handler = this.al;
                mark_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to al uses the same compare-and-retry pattern, so two threads adding
                    // at the same time both end up in al.
                    mark_pathway_by_objectsCompletedEventHandler handler3 = (mark_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.al, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                mark_pathway_by_objectsCompletedEventHandler handler = this.al;
                mark_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    mark_pathway_by_objectsCompletedEventHandler handler3 = (mark_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing the last entry sets al to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.al, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event color_pathway_by_objectsCompletedEventHandler color_pathway_by_objectsCompleted {
            add {
                color_pathway_by_objectsCompletedEventHandler handler = this.am;
                color_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The combine onto am is committed only through the exchange. A lost race
                    // repeats the combine.
                    color_pathway_by_objectsCompletedEventHandler handler3 = (color_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.am, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                color_pathway_by_objectsCompletedEventHandler handler = this.am;
                color_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    color_pathway_by_objectsCompletedEventHandler handler3 = (color_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The removal from am retries on any concurrent change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.am, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_html_of_marked_pathway_by_objectsCompletedEventHandler get_html_of_marked_pathway_by_objectsCompleted {
            add {
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler = this.an;
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A duplicate add to an gives two entries in its list.
                    get_html_of_marked_pathway_by_objectsCompletedEventHandler handler3 = (get_html_of_marked_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.an, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler = this.an;
                get_html_of_marked_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_html_of_marked_pathway_by_objectsCompletedEventHandler handler3 = (get_html_of_marked_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The exchange on an commits the removal only if an still holds the snapshot.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.an, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }

        /// <remarks/>
        public event get_html_of_colored_pathway_by_objectsCompletedEventHandler get_html_of_colored_pathway_by_objectsCompleted {
            add {
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler = this.ao;
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The same retry-on-conflict add is used for ao.
                    get_html_of_colored_pathway_by_objectsCompletedEventHandler handler3 = (get_html_of_colored_pathway_by_objectsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ao, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler = this.ao;
                get_html_of_colored_pathway_by_objectsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_html_of_colored_pathway_by_objectsCompletedEventHandler handler3 = (get_html_of_colored_pathway_by_objectsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing from ao leaves null when nothing remains.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ao, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_pathwayCompletedEventHandler get_genes_by_pathwayCompleted {
            add {
                get_genes_by_pathwayCompletedEventHandler handler = this.ap;
                get_genes_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Concurrent subscribers to ap are all kept, because a failed exchange
                    // recomputes the list.
                    get_genes_by_pathwayCompletedEventHandler handler3 = (get_genes_by_pathwayCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ap, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_genes_by_pathwayCompletedEventHandler handler = this.ap;
                get_genes_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_genes_by_pathwayCompletedEventHandler handler3 = (get_genes_by_pathwayCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // An unknown handler leaves ap's list as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ap, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_pathwayCompletedEventHandler get_enzymes_by_pathwayCompleted {
            add {
                get_enzymes_by_pathwayCompletedEventHandler handler = this.aq;
                get_enzymes_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to aq uses the lock-free combine and exchange.
                    get_enzymes_by_pathwayCompletedEventHandler handler3 = (get_enzymes_by_pathwayCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aq, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_enzymes_by_pathwayCompletedEventHandler handler = this.aq;
                get_enzymes_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_enzymes_by_pathwayCompletedEventHandler handler3 = (get_enzymes_by_pathwayCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // A concurrent change to aq forces the removal to be recomputed.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aq, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_pathwayCompletedEventHandler get_reactions_by_pathwayCompleted {
            add {
                get_reactions_by_pathwayCompletedEventHandler handler = this.ar;
                get_reactions_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The combine onto ar is committed only when ar is unchanged since it was
                    // read.
                    get_reactions_by_pathwayCompletedEventHandler handler3 = (get_reactions_by_pathwayCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ar, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_reactions_by_pathwayCompletedEventHandler handler = this.ar;
                get_reactions_by_pathwayCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_reactions_by_pathwayCompletedEventHandler handler3 = (get_reactions_by_pathwayCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing the sole entry leaves ar null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ar, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_genesCompletedEventHandler get_pathways_by_genesCompleted {
            add {
                // This event uses the field at. The letters skip from ar to at, so check which
                // field is meant before copying this accessor for a new event.
                get_pathways_by_genesCompletedEventHandler handler = this.at;
                get_pathways_by_genesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to at combines onto the snapshot and retries on conflict.
                    get_pathways_by_genesCompletedEventHandler handler3 = (get_pathways_by_genesCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.at, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_pathways_by_genesCompletedEventHandler handler = this.at;
                get_pathways_by_genesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_pathways_by_genesCompletedEventHandler handler3 = (get_pathways_by_genesCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The removal from at is recomputed if at changed in the meantime.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.at, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_enzymesCompletedEventHandler get_pathways_by_enzymesCompleted {
            add {
                get_pathways_by_enzymesCompletedEventHandler handler = this.au;
                get_pathways_by_enzymesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to au uses the same reference-checked exchange loop.
                    get_pathways_by_enzymesCompletedEventHandler handler3 = (get_pathways_by_enzymesCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.au, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_pathways_by_enzymesCompletedEventHandler handler = this.au;
                get_pathways_by_enzymesCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_pathways_by_enzymesCompletedEventHandler handler3 = (get_pathways_by_enzymesCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // An unknown handler leaves au unchanged.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.au, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_pathways_by_reactionsCompletedEventHandler get_pathways_by_reactionsCompleted {
            add {
                get_pathways_by_reactionsCompletedEventHandler handler = this.av;
                get_pathways_by_reactionsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Concurrent adds to av are all kept, because of the retry.
                    get_pathways_by_reactionsCompletedEventHandler handler3 = (get_pathways_by_reactionsCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.av, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_pathways_by_reactionsCompletedEventHandler handler = this.av;
                get_pathways_by_reactionsCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_pathways_by_reactionsCompletedEventHandler handler3 = (get_pathways_by_reactionsCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing the last entry sets av to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.av, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_linked_pathwaysCompletedEventHandler get_linked_pathwaysCompleted {
            add {
                get_linked_pathwaysCompletedEventHandler handler = this.aw;
                get_linked_pathwaysCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A duplicate add to aw is kept as a separate entry.
                    get_linked_pathwaysCompletedEventHandler handler3 = (get_linked_pathwaysCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aw, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_linked_pathwaysCompletedEventHandler handler = this.aw;
                get_linked_pathwaysCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_linked_pathwaysCompletedEventHandler handler3 = (get_linked_pathwaysCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The exchange on aw retries until the removal applies to the current list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.aw, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_enzymeCompletedEventHandler get_genes_by_enzymeCompleted {
            add {
                get_genes_by_enzymeCompletedEventHandler handler = this.ax;
                get_genes_by_enzymeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to ax uses the lock-free combine.
                    get_genes_by_enzymeCompletedEventHandler handler3 = (get_genes_by_enzymeCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ax, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_genes_by_enzymeCompletedEventHandler handler = this.ax;
                get_genes_by_enzymeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_genes_by_enzymeCompletedEventHandler handler3 = (get_genes_by_enzymeCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // A removal from ax is not lost to a concurrent add.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ax, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_geneCompletedEventHandler get_enzymes_by_geneCompleted {
            add {
                get_enzymes_by_geneCompletedEventHandler handler = this.ay;
                get_enzymes_by_geneCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The combine onto ay commits only when ay is unchanged.
                    get_enzymes_by_geneCompletedEventHandler handler3 = (get_enzymes_by_geneCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ay, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_enzymes_by_geneCompletedEventHandler handler = this.ay;
                get_enzymes_by_geneCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_enzymes_by_geneCompletedEventHandler handler3 = (get_enzymes_by_geneCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // An unknown handler leaves ay as it was.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ay, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_enzymes_by_reactionCompletedEventHandler get_enzymes_by_reactionCompleted {
            add {
                get_enzymes_by_reactionCompletedEventHandler handler = this.az;
                get_enzymes_by_reactionCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to az retries on conflict.
                    get_enzymes_by_reactionCompletedEventHandler handler3 = (get_enzymes_by_reactionCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.az, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_enzymes_by_reactionCompletedEventHandler handler = this.az;
                get_enzymes_by_reactionCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_enzymes_by_reactionCompletedEventHandler handler3 = (get_enzymes_by_reactionCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing the sole handler leaves az null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.az, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_enzymeCompletedEventHandler get_reactions_by_enzymeCompleted {
            add {
                get_reactions_by_enzymeCompletedEventHandler handler = this.ba;
                get_reactions_by_enzymeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to ba follows the same compare-and-retry rule.
                    get_reactions_by_enzymeCompletedEventHandler handler3 = (get_reactions_by_enzymeCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ba, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_reactions_by_enzymeCompletedEventHandler handler = this.ba;
                get_reactions_by_enzymeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_reactions_by_enzymeCompletedEventHandler handler3 = (get_reactions_by_enzymeCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The removal from ba is recomputed on a concurrent change.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ba, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_genes_by_organismCompletedEventHandler get_genes_by_organismCompleted {
            add {
                get_genes_by_organismCompletedEventHandler handler = this.bb;
                get_genes_by_organismCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A duplicate add to bb runs that handler twice.
                    get_genes_by_organismCompletedEventHandler handler3 = (get_genes_by_organismCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bb, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_genes_by_organismCompletedEventHandler handler = this.bb;
                get_genes_by_organismCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_genes_by_organismCompletedEventHandler handler3 = (get_genes_by_organismCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // An unknown handler leaves bb unchanged.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bb, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_number_of_genes_by_organismCompletedEventHandler get_number_of_genes_by_organismCompleted {
            add {
                get_number_of_genes_by_organismCompletedEventHandler handler = this.bc;
                get_number_of_genes_by_organismCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The add to bc uses the same exchange loop as the other events.
                    get_number_of_genes_by_organismCompletedEventHandler handler3 = (get_number_of_genes_by_organismCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bc, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_number_of_genes_by_organismCompletedEventHandler handler = this.bc;
                get_number_of_genes_by_organismCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_number_of_genes_by_organismCompletedEventHandler handler3 = (get_number_of_genes_by_organismCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // Removing the last entry sets bc to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bc, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
        
        /// <remarks/>
        public event get_reactions_by_glycanCompletedEventHandler get_reactions_by_glycanCompleted {
            add {
                get_reactions_by_glycanCompletedEventHandler handler = this.bd;
                get_reactions_by_glycanCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The combine onto bd commits only if bd is unchanged.
                    get_reactions_by_glycanCompletedEventHandler handler3 = (get_reactions_by_glycanCompletedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bd, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
            remove {
                get_reactions_by_glycanCompletedEventHandler handler = this.bd;
                get_reactions_by_glycanCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    get_reactions_by_glycanCompletedEventHandler handler3 = (get_reactions_by_glycanCompletedEventHandler)System.Delegate.Remove(handler2, value);
                    // The removal from bd retries until it applies to the current list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.bd, handler3, handler2);
                } while ((object)handler != (object)handler2);
            }
        }
    }
}
