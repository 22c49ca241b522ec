/*
 * Defines three fixed publicity levels, numbered 0 to 2, each with a localized description, and
 * looks one up by number. The private constructor stops other code from creating instances.
 */
using System.Linq;

namespace FO.Module_Calendar
{
    public class PublicityLevel
    {       

        private PublicityLevel()
        {

        }        

        public static readonly PublicityLevel None = new PublicityLevel
        {
            Level = 0,
            Description = Resources.publicityLevelNone
        };

        public static readonly PublicityLevel OnlyInvolvedAccounts = new PublicityLevel
        {
            Level = 1,
            Description = Resources.publicityLevelInvolvedAccounts
        };

        public static readonly PublicityLevel All = new PublicityLevel
        {
            Level = 2,
            Description = Resources.publicityLevelAll
        };

        /// <summary>
        /// Must stay below the three fields, because static initializers run in text order; placed
        /// earlier, it would hold nulls.
        /// </summary>
        private static readonly PublicityLevel[] _list = new[] { None, OnlyInvolvedAccounts, All };        
        public static PublicityLevel[] List
        {
            get { return _list; }
        }

        public static PublicityLevel Find(int level)
        {
            // Returns null for an unknown level, such as Find(3).
            return _list.Where(r => r.Level == level).FirstOrDefault();
        }

        public int Level { get; set; }

        public string Description { get; set; }
    }
}
