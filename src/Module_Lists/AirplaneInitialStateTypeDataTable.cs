/*
 * Defines an in-memory table schema for airplane initial-state types. The constructor fixes four
 * typed columns and the table name, integer ID constants 1 to 15 name the known types, and a
 * static helper maps an initial-state ID to an aggregate type. No rows are added here; callers
 * fill the table and compare IDs against the constants.
 */
using System;
using System.Data;
using System.Linq;
using FO.Module_Accounts;

namespace FO.Module_Lists
{
    public class AirplaneInitialStateTypeDataTable : DataTable
    {
        #region Constants

        /// <summary>
        /// Assigned to TableName in the constructor, so lookups of this table by name in a DataSet
        /// must use this exact string.
        /// </summary>
        private const string TABLE_NAME = "tblAirplaneInitialStateType";
        public const int AIRFRAME_TOTAL_INITSTATE_ID = 1;
        public const int AIRFRAME_OVERHAUL_INITSTATE_ID = 2;
        public const int ENGINE_TOTAL_INITSTATE_ID = 3;
        public const int ENGINE_OVERHAUL_INITSTATE_ID = 4;
        public const int PROPELLER_TOTAL_INITSTATE_ID = 5;
        public const int PROPELLER_OVERHAUL_INITSTATE_ID = 6;
        public const int LEFT_ENGINE_TOTAL_INITSTATE_ID = 7;
        public const int LEFT_ENGINE_OVERHAUL_INITSTATE_ID = 8;
        public const int RIGHT_ENGINE_TOTAL_INITSTATE_ID = 9;
        public const int RIGHT_ENGINE_OVERHAUL_INITSTATE_ID = 10;
        public const int LEFT_PROPELLER_TOTAL_INITSTATE_ID = 11;
        public const int LEFT_PROPELLER_OVERHAUL_INITSTATE_ID = 12;
        public const int RIGHT_PROPELLER_TOTAL_INITSTATE_ID = 13;
        public const int RIGHT_PROPELLER_OVERHAUL_INITSTATE_ID = 14;
        public const int ACRO_INITSTATE_ID = 15;
        #endregion

        #region Static Fields

        private static readonly int[] _engineInitialStates = new[] { ENGINE_TOTAL_INITSTATE_ID, ENGINE_OVERHAUL_INITSTATE_ID };
        /// <summary>
        /// Holds only IDs 5 and 6; GetAcroAggregateType tests membership against this array.
        /// </summary>
        private static readonly int[] _propellerInitialStates = new[] { PROPELLER_TOTAL_INITSTATE_ID, PROPELLER_OVERHAUL_INITSTATE_ID };

        #endregion

        #region Columns

        /// <summary>
        /// Columns are instance fields so each table owns its own DataColumn objects, since a
        /// DataColumn can belong to only one table at a time.
        /// </summary>
        public readonly DataColumn colAirplaneInitialStateTypeID = new DataColumn("AirplaneInitialStateTypeID", typeof(int));
        public readonly DataColumn colTypeName = new DataColumn("TypeName", typeof(string));
        public readonly DataColumn colAggregateTypeID = new DataColumn("AggregateTypeID", typeof(int));
        public readonly DataColumn colIsFromOverhaul = new DataColumn("IsFromOverhaul", typeof(bool));
        #endregion

        #region Constructors

        public AirplaneInitialStateTypeDataTable()
        {
            // The order of this array sets column ordinals: ID 0, name 1, aggregate ID 2, overhaul
            // flag 3.
            Columns.AddRange(new[] { colAirplaneInitialStateTypeID, colTypeName, colAggregateTypeID, colIsFromOverhaul });
            TableName = TABLE_NAME;
        }
        #endregion

        #region Public static methods

        /// <summary>
        /// Returns Propeller only when the ID is 5 or 6; any other value, such as 3 or an unknown
        /// 99, falls through to Engine, so no input throws.
        /// </summary>
        public static AggregateTypes GetAcroAggregateType(int initStateTypeID)
        {
            return _propellerInitialStates.Contains(initStateTypeID) ? AggregateTypes.Propeller : AggregateTypes.Engine;
        }

        #endregion
    }
}
