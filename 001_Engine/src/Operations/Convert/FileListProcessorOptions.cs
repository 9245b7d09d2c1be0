using System;
using Engine.Operations.Convert;
using Engine.Configuration;

using System.Resources;

namespace Engine.Operations.Convert
{
    public class FileListProcessorOptions
    {
        #region Public member

        /// <summary>
        /// Tags, die dem Standardergebnis beigefügt werden sollen.
        /// </summary>
        public Tag[] ResultTags
        { 
            get
            {
                return resultTags;
            }

            set
            {
                resultTags = value;
            }
        }

        /// <summary>
        /// Es kann gewählt werden, ob die Gruppierung von Ergebnissen ausgepackt werden soll
        /// </summary>
        public GroupHandling GroupHandling
        {
            get
            {
                return groupHandling;
            }
            
            set
            {
                groupHandling = value;
            }
        }
        #endregion

        #region Private member

        /// <summary>
        /// Null means no extra tags; readers of ResultTags must handle null as well as an empty
        /// array.
        /// </summary>
        private Tag[] resultTags = null;
        /// <summary>
        /// By default results are not grouped.
        /// </summary>
        private GroupHandling groupHandling = GroupHandling.DontUseGrouping;

        #endregion
    }
}
