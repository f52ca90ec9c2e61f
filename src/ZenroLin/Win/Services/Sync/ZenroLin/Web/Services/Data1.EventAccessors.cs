/*
 * Declares, on the SOAP client class Data1, one public completion event for each named operation,
 * each with explicit add and remove accessors. Every accessor applies += or -= to the delegate
 * field of its own handler type. Each accessor is marked MethodImplOptions.Synchronized, which
 * holds the monitor of the Data1 instance while it runs. As a result, every subscription and
 * unsubscription on one proxy object, across all events here, runs one at a time. The file holds
 * nothing but these accessors, and the only rule callers must keep is to remove a handler with a
 * delegate equal to the one they added.
 */
namespace ZenroLin.Win.Services.Sync.ZenroLin.Web.Services {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Data1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetTowsCompletedEventHandler GetTowsCompleted {
            // The monitor taken here is the Data1 object itself, so this add waits while any other
            // accessor in the class, or any lock on the same proxy object, holds it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // += reads the current list, combines it with the value and stores the result;
                // without the lock, two threads adding at once could both read the old list and
                // one handler would be lost.
                this.getTowsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getTowsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetTripVehicleContractCompletedEventHandler GetTripVehicleContractCompleted {
            // Example: with no handlers the field is null; adding A makes it A, then adding B
            // makes a list that runs A and then B, in that order.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getTripVehicleContractCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getTripVehicleContractCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestReturnValueCompletedEventHandler TestReturnValueCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Subscribing the same delegate twice stores it twice, so it runs twice each time
                // the event is raised, and one later -= takes out only one of the copies.
                this.testReturnValueCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testReturnValueCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteAccidentCompletedEventHandler DeleteAccidentCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.deleteAccidentCompletedEvent += value;
            }
            // Removal uses the same instance monitor as add, so an unsubscribe cannot interleave
            // with a subscribe on this event or on any other event of the same proxy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.deleteAccidentCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteTowCompletedEventHandler DeleteTowCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.deleteTowCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // -= drops the last occurrence of an equal delegate; if the value was never added,
                // the list stays as it was and no exception is thrown.
                this.deleteTowCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteRouteCompletedEventHandler DeleteRouteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Adding a null value leaves the field unchanged, because combining a list with
                // null yields the original list.
                this.deleteRouteCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.deleteRouteCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteRouteDataLogCompletedEventHandler DeleteRouteDataLogCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.deleteRouteDataLogCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // When the only remaining handler is removed, the field becomes null again, so a
                // null field means the event has no subscribers.
                this.deleteRouteDataLogCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteLoadCompletedEventHandler DeleteLoadCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegates are immutable, so this add never alters a list already read elsewhere;
                // it only replaces the field with a newly built list.
                this.deleteLoadCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.deleteLoadCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteUsersCompletedEventHandler DeleteUsersCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.deleteUsersCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Equality decides what is removed: the value must wrap the same method on the
                // same target object as a handler added earlier, or nothing changes.
                this.deleteUsersCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteCompletedEventHandler DeleteCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // DeleteCompletedEventHandler is a separate handler type with its own field, so
                // subscribing here has no effect on DeleteUsersCompleted or the other delete
                // events above.
                this.deleteCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.deleteCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SetOutstandingWorkItemsAsDeletedCompletedEventHandler SetOutstandingWorkItemsAsDeletedCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.setOutstandingWorkItemsAsDeletedCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with a list of A, B, A, removing A leaves A, B, because removal takes
                // the last matching occurrence rather than the first.
                this.setOutstandingWorkItemsAsDeletedCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddVehicleRecoveryWithDeliveryCompletedEventHandler AddVehicleRecoveryWithDeliveryCompleted {
            // The monitor is reentrant, so a thread that already holds a lock on this proxy object
            // can still subscribe here without deadlocking on itself.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addVehicleRecoveryWithDeliveryCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addVehicleRecoveryWithDeliveryCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryCompletedEventHandler TestAddVehicleRecoveryCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // A value that is itself multicast, such as A combined with B, is appended as two
                // entries: with an existing list of C, the field becomes C, A, B.
                this.testAddVehicleRecoveryCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddRoadsideAssistanceCompletedEventHandler TestAddRoadsideAssistanceCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddRoadsideAssistanceCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing a multicast value succeeds only when its entries appear as a contiguous
                // run: from A, B, C, removing B+C leaves A, but removing A+C changes nothing.
                this.testAddRoadsideAssistanceCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler TestAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompleted {
            // The lock belongs to one Data1 object, so two separate proxy objects never block each
            // other, and handlers added to one are not seen by the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryWithUserNameAndVehicleRecoveryIDCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecovery2CompletedEventHandler TestAddVehicleRecovery2Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Handlers added to TestAddVehicleRecovery2Completed are stored apart from those
                // of TestAddVehicleRecoveryCompleted, even though the event names differ only by a
                // digit.
                this.testAddVehicleRecovery2CompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecovery2CompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryDeliveryCompletedEventHandler TestAddVehicleRecoveryDeliveryCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddVehicleRecoveryDeliveryCompletedEvent += value;
            }
            // Since the lock covers the whole object, outside code that keeps the proxy locked for
            // a long time delays this and every other subscribe or unsubscribe on it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryDeliveryCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryWithDeliveryCompletedEventHandler TestAddVehicleRecoveryWithDeliveryCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: add A, add B, then remove A; the field ends up holding only B, so only
                // B runs the next time this event fires.
                this.testAddVehicleRecoveryWithDeliveryCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryWithDeliveryCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEventHandler TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompleted {
            // The accessor only changes the stored list; it does not raise the event or contact
            // the service, so subscribing costs one combine and one field write.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddMotorCycleVehicleRecoveryAndDeliveryCompletedEventHandler TestAddMotorCycleVehicleRecoveryAndDeliveryCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddMotorCycleVehicleRecoveryAndDeliveryCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Unsubscribing a handler that was never attached is harmless: the list is
                // unchanged and the call returns normally, so callers need not track whether they
                // subscribed.
                this.testAddMotorCycleVehicleRecoveryAndDeliveryCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEventHandler TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompleted {
            // The compiler accepts only a
            // TestAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEventHandler
            // here, so a handler written for the similarly named event above cannot be attached by
            // mistake.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testAddVehicleRecoveryWithDeliveryWithUserNameAndVehicleRecoveryIDNonCODCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetUserOdometerReadingsTestCompletedEventHandler GetUserOdometerReadingsTestCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Each += allocates a new invocation list whose length is the old length plus the
                // number of entries added, so very frequent resubscription creates one new list
                // per call.
                this.getUserOdometerReadingsTestCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getUserOdometerReadingsTestCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetUserOdometerReadingsCompletedEventHandler GetUserOdometerReadingsCompleted {
            // This event and GetUserOdometerReadingsTestCompleted use separate handler types and
            // fields; attaching to one does not subscribe to the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getUserOdometerReadingsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getUserOdometerReadingsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetUserStatisticsCompletedEventHandler GetUserStatisticsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getUserStatisticsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, B, removing a separately created delegate that wraps
                // the same method on the same target still removes B, because equality compares
                // method and target.
                this.getUserStatisticsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event TestVehicleRecoveryServicesCompletedEventHandler TestVehicleRecoveryServicesCompleted {
            // Marking both accessors synchronized matters, because only holding the same monitor
            // in add and remove stops a concurrent unsubscribe from undoing an add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.testVehicleRecoveryServicesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.testVehicleRecoveryServicesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddWorkItemLocationCompletedEventHandler AddWorkItemLocationCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combining with a null field simply yields the value, so the first subscriber
                // needs no special handling; with no handlers, A becomes a list of A alone.
                this.addWorkItemLocationCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addWorkItemLocationCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddLocationCompletedEventHandler AddLocationCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addLocationCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // If removal empties the list, the field returns to null, which is the same state
                // it had before any handler was added.
                this.addLocationCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetGPSLocationsCompletedEventHandler GetGPSLocationsCompleted {
            // The same monitor guards every event here, so a thread adding a handler to
            // GetGPSLocationsCompleted waits for a thread that is removing one from
            // AddLocationCompleted.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getGPSLocationsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getGPSLocationsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddLocationContractCompletedEventHandler AddLocationContractCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Order of subscription is order of invocation: handlers added as A then B run as
                // A then B, whichever thread added them, once each add has completed.
                this.addLocationContractCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addLocationContractCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event enumWorkItemSystemTypesCompletedEventHandler enumWorkItemSystemTypesCompleted {
            // enumWorkItemSystemTypesCompleted is used exactly as named, including its lower-case
            // start, by any code that subscribes to it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.enumWorkItemSystemTypesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.enumWorkItemSystemTypesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetVehicleRecoveryLocationsCompletedEventHandler GetVehicleRecoveryLocationsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getVehicleRecoveryLocationsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, A, B, removing A leaves A, B; removing A again leaves
                // B.
                this.getVehicleRecoveryLocationsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllGPSLocationsDefaultCompletedEventHandler GetAllGPSLocationsDefaultCompleted {
            // Adding the same handler to this event and to GetAllGPSLocationsCompleted stores it
            // in two separate fields, so removing it from one leaves it attached to the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAllGPSLocationsDefaultCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getAllGPSLocationsDefaultCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllGPSLocationsCompletedEventHandler GetAllGPSLocationsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAllGPSLocationsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // The synchronized remove can block briefly if another thread is inside any
                // accessor of the same proxy, but it never waits on the service call itself.
                this.getAllGPSLocationsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SplitSQLonGOCompletedEventHandler SplitSQLonGOCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: with a null field, adding A and then null leaves A alone; the null
                // value does not add an empty entry.
                this.splitSQLonGOCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.splitSQLonGOCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event CreateDatabaseCompletedEventHandler CreateDatabaseCompleted {
            // The monitor is released when the accessor returns or throws, so a failed
            // subscription leaves no lock held on the proxy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.createDatabaseCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.createDatabaseCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetClientNameCompletedEventHandler GetClientNameCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // If the value is a delegate whose target is an object, that object stays
                // reachable from this proxy until the handler is removed.
                this.getClientNameCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getClientNameCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetConfigValueCompletedEventHandler GetConfigValueCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getConfigValueCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, B, removing A+B as a single multicast value takes out
                // both and leaves the field null.
                this.getConfigValueCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event EmptyGuidCompletedEventHandler EmptyGuidCompleted {
            // This accessor stores only the handler; any return value that EmptyGuidCompleted
            // later reports reaches handlers through the arguments of the handler type, not
            // through this field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.emptyGuidCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.emptyGuidCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SendGoToSafePlaceCompletedEventHandler SendGoToSafePlaceCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.sendGoToSafePlaceCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Each remove rebuilds a new list instead of editing the old one, so a list read
                // just before this call still holds the removed handler.
                this.sendGoToSafePlaceCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SendReturnToHomebaseCompletedEventHandler SendReturnToHomebaseCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: two threads each add one handler at the same moment; the lock makes one
                // finish first, so the field ends with both, in the order the threads got the
                // monitor.
                this.sendReturnToHomebaseCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.sendReturnToHomebaseCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SendLeaveHomebaseCompletedEventHandler SendLeaveHomebaseCompleted {
            // SendLeaveHomebaseCompleted has its own handler type, distinct from
            // SendReturnToHomebaseCompleted, so a single method can serve both only if its
            // signature fits each type.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.sendLeaveHomebaseCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.sendLeaveHomebaseCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event PushLogOutToAllUsersCompletedEventHandler PushLogOutToAllUsersCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.pushLogOutToAllUsersCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // A handler that is removed twice after being added once leaves the list unchanged
                // on the second call; the removal count need not match the add count.
                this.pushLogOutToAllUsersCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event IssueSyncCompletedEventHandler IssueSyncCompleted {
            // The attribute applies to this add accessor alone; the remove below carries its own
            // attribute, and both lock the same instance.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.issueSyncCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.issueSyncCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event IssueWorkItemsCompletedEventHandler IssueWorkItemsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: adding a handler stored as an instance method creates a delegate that
                // holds that object as its target, and removal must use the same target to
                // succeed.
                this.issueWorkItemsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.issueWorkItemsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllDriversCompletedEventHandler GetAllDriversCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAllDriversCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing from GetAllDriversCompleted does not touch GetDriverCompleted, although
                // the names share a prefix; each event has its own field.
                this.getAllDriversCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetDriverCompletedEventHandler GetDriverCompleted {
            // Subscriptions apply only to this Data1 object, so code that creates a new proxy must
            // attach its handlers again to that new object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getDriverCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getDriverCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetUserGuidCompletedEventHandler GetUserGuidCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: with a null field, adding A twice gives A, A; one remove leaves A, and
                // a second remove sets the field back to null.
                this.getUserGuidCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getUserGuidCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddDriverContractFromXmlStringCompletedEventHandler AddDriverContractFromXmlStringCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addDriverContractFromXmlStringCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Unsubscribe with the same delegate instance, or an equal one, that was used to
                // subscribe; a delegate for another method leaves the list as it was.
                this.addDriverContractFromXmlStringCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddDriverContractCompletedEventHandler AddDriverContractCompleted {
            // AddDriverContractCompleted and AddDriverContractFromXmlStringCompleted use separate
            // handler types, so a subscriber chooses between them by event, not by argument.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addDriverContractCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addDriverContractCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SetDriverPasswordCompletedEventHandler SetDriverPasswordCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The combine runs inside the monitor, so the new list built here always includes
                // any handler that another thread added just before this call.
                this.setDriverPasswordCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.setDriverPasswordCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event SetDriverActiveCompletedEventHandler SetDriverActiveCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.setDriverActiveCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, B, C, removing B leaves A, C, and the relative order
                // of the remaining handlers is kept.
                this.setDriverActiveCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetDriverGPSLocationsCompletedEventHandler GetDriverGPSLocationsCompleted {
            // A subscriber that attaches from several threads at once still ends up with every
            // handler stored, since each add runs on its own while holding the instance monitor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getDriverGPSLocationsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getDriverGPSLocationsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddDriverCompletedEventHandler AddDriverCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addDriverCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removing a handler that was added to another event of this proxy has no effect
                // here, because each accessor works on its own field only.
                this.addDriverCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event HasUserCompletedLeaveHomeBaseCompletedEventHandler HasUserCompletedLeaveHomeBaseCompleted {
            // The long event name is part of the public surface; subscribers name
            // HasUserCompletedLeaveHomeBaseCompleted exactly, and the handler type must match its
            // signature.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.hasUserCompletedLeaveHomeBaseCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.hasUserCompletedLeaveHomeBaseCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event UserLeaveHomeBaseDateCompletedCompletedEventHandler UserLeaveHomeBaseDateCompletedCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // UserLeaveHomeBaseDateCompletedCompleted keeps its doubled suffix as named, and
                // subscribers must spell it that way to attach handlers.
                this.userLeaveHomeBaseDateCompletedCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.userLeaveHomeBaseDateCompletedCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddCheckPointCompletedEventHandler AddCheckPointCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addCheckPointCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with A attached to both AddCheckPointCompleted and
                // AddCheckPointWithValuesCompleted, removing A here leaves it still attached to
                // the other event.
                this.addCheckPointCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddCheckPointWithValuesCompletedEventHandler AddCheckPointWithValuesCompleted {
            // AddCheckPointWithValuesCompleted is guarded by the same instance monitor as every
            // other event, so its subscriptions are serialized with theirs.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addCheckPointWithValuesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addCheckPointWithValuesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllCheckPointsCompletedEventHandler GetAllCheckPointsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: with the list A, adding B+C appends both, giving A, B, C; a later
                // remove of C alone leaves A, B.
                this.getAllCheckPointsCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getAllCheckPointsCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetCheckPointCompletedEventHandler GetCheckPointCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getCheckPointCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removal here never throws on null, either for an empty field or for a null
                // value; both cases leave the field as it was.
                this.getCheckPointCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddCompanyCompletedEventHandler AddCompanyCompleted {
            // Because the lock is on the object, not on this field, subscribing to
            // AddCompanyCompleted briefly blocks subscriptions to GetCompanyCompleted on the same
            // proxy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addCompanyCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addCompanyCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllCompaniesCompletedEventHandler GetAllCompaniesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // The new list replaces the field in one assignment inside the monitor, so other
                // accessors never see a partly built list.
                this.getAllCompaniesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getAllCompaniesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetCompanyCompletedEventHandler GetCompanyCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getCompanyCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, removing a delegate that wraps the same method but on
                // a different target object leaves A in place.
                this.getCompanyCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddVehicleByValuesCompletedEventHandler AddVehicleByValuesCompleted {
            // AddVehicleByValuesCompleted and AddVehicleCompleted are separate events with
            // separate fields; subscribing to one does not deliver results for the other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addVehicleByValuesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addVehicleByValuesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddVehicleCompletedEventHandler AddVehicleCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combining copies the entries of both lists into a new array, so the cost of each
                // add grows with the number of handlers already stored.
                this.addVehicleCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addVehicleCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllVehicleesCompletedEventHandler GetAllVehicleesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAllVehicleesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // GetAllVehicleesCompleted is used as spelled; subscribers attach to this name,
                // and removal through it affects only its own field.
                this.getAllVehicleesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetVehicleCompletedEventHandler GetVehicleCompleted {
            // The three vehicle lookup events here each store their handlers separately, so a
            // handler needed for all of them must be added to each one.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getVehicleCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getVehicleCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetVehicleByVehicleRegNoCompletedEventHandler GetVehicleByVehicleRegNoCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: with a null field, adding A and then removing A returns the field to
                // null, leaving no trace of the subscription.
                this.getVehicleByVehicleRegNoCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getVehicleByVehicleRegNoCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetVehicleByVINCompletedEventHandler GetVehicleByVINCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getVehicleByVINCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // A remove that finds no match returns without changing the field, so
                // unsubscribing in cleanup code is harmless even if setup never subscribed.
                this.getVehicleByVINCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddBranchByValuesCompletedEventHandler AddBranchByValuesCompleted {
            // AddBranchByValuesCompleted and AddBranchCompleted lock the same monitor, so their
            // subscriptions run one after another, never at the same time.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.addBranchByValuesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addBranchByValuesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event AddBranchCompletedEventHandler AddBranchCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Example: with the list A, B, adding A again gives A, B, A, and A then runs
                // twice, before and after B.
                this.addBranchCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.addBranchCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetAllBranchesCompletedEventHandler GetAllBranchesCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getAllBranchesCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Removal takes the instance monitor like every other accessor, so it waits for
                // any add or remove already in progress on this proxy.
                this.getAllBranchesCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        public event GetBranchCompletedEventHandler GetBranchCompleted {
            // GetBranchCompleted is the last event in this part of Data1 and follows the same
            // pattern: a typed field changed under the instance monitor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getBranchCompletedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Example: with the list A, B, removing B leaves A; removing A then sets the field
                // to null, so the event has no subscribers left.
                this.getBranchCompletedEvent -= value;
            }
        }
    }
}
