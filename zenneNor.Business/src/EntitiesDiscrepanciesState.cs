/*
 * Records the outcome of a discrepancy check together with the names of the entities involved.
 * Create chooses Canceled when the device is unreachable, or when secure mode is off and the
 * device has been commissioned. Otherwise it chooses Found when the list has entries and NotFound
 * when it is empty. MergeState folds further checks into an existing instance, and a Canceled
 * state, once reached, is never left.
 */
using System;
using System.Collections.Generic;

namespace zenneNor.Business
{
    public class EntitiesDiscrepanciesState
    {
        BusinessEnums.DiscrepanciesState _state;
        List<string> _entities;

        public BusinessEnums.DiscrepanciesState State
        {
            get { return _state; }
        }
        public List<string> Entities
        {
            get { return _entities; }
        }

        private EntitiesDiscrepanciesState(BusinessEnums.DiscrepanciesState state, List<string> entities)
        {
            _state = state;
            _entities = entities;
        }

        internal static EntitiesDiscrepanciesState Create(List<string> entities, Boolean secureMode, Boolean deviceIsReachable, Boolean deviceHasBeenCommissioned)
        {
            // For example, reachable=true, secureMode=false, commissioned=true gives Canceled even
            // with a non-empty list; the list is still stored.
            if (deviceIsReachable == false || (secureMode == false && deviceHasBeenCommissioned == true))
            {
                return new EntitiesDiscrepanciesState(BusinessEnums.DiscrepanciesState.Canceled, entities);
            }
            else if (entities.Count > 0)
            {
                return new EntitiesDiscrepanciesState(BusinessEnums.DiscrepanciesState.Found, entities);
            }
            return new EntitiesDiscrepanciesState(BusinessEnums.DiscrepanciesState.NotFound, entities);
        }

        internal void MergeState(List<string> entities, Boolean secureMode, Boolean deviceIsReachable, Boolean deviceHasBeenCommissioned)
        {
            // Once Canceled, later merges are ignored entirely.
            if (State.Equals(BusinessEnums.DiscrepanciesState.Canceled) == false)
            {
                EntitiesDiscrepanciesState entitiesDiscrepanciesState = EntitiesDiscrepanciesState.Create(entities, secureMode, deviceIsReachable, deviceHasBeenCommissioned);
                if (entitiesDiscrepanciesState.State.Equals(BusinessEnums.DiscrepanciesState.Canceled))
                {
                    _state = entitiesDiscrepanciesState.State;
                }
                else if (entitiesDiscrepanciesState.State.Equals(BusinessEnums.DiscrepanciesState.Found))
                {
                    _state = entitiesDiscrepanciesState.State;
                    // The list given to Create is stored as is, so this AddRange also grows the
                    // caller's list. A NotFound merge changes nothing, so an earlier Found stays
                    // Found.
                    _entities.AddRange(entities);
                }
            }
        }
    }
}
