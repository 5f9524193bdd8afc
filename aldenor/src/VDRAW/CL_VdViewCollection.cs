/*
 * Keeps a list of CL_VdView objects and addresses them by view name. Every lookup scans the list
 * from the start, comparing names with a case-sensitive ordinal string Equals. SaveActualView
 * either refreshes an existing view from the document or creates, names and appends a new one.
 */
using System;
using System.Collections.Generic;
using aldenor.GEO;

namespace aldenor.VDRAW
{
    /// <summary>
    /// View-Liste
    /// </summary>
    public class CL_VdViewCollection
    {
        private List<CL_VdView> m_liItems;

        public CL_VdViewCollection()
        {
            m_liItems = new List<CL_VdView>();
        }
        public List<CL_VdView> Items
        {
            get { return m_liItems; }
            set { m_liItems = value; }
        }
        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            m_liItems.Clear();
        }
        /// <summary>
        /// Exist
        /// </summary>
        public bool Exist(string csViewName)
        {
            // Each item must have a non-null ViewName, because Equals is called on it. The first
            // match ends the scan.
            for (int i = 0; i < m_liItems.Count; i++)
            {
                if (m_liItems[i].ViewName.Equals(csViewName))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Find
        /// </summary>
        public CL_VdView Find(string csViewName)
        {
            for (int i = 0; i < m_liItems.Count; i++)
            {
                // Returns the first view with that name, or null if none matches.
                if (m_liItems[i].ViewName.Equals(csViewName))
                    return m_liItems[i];
            }
            return null;
        }
        /// <summary>
        /// Remove
        /// </summary>
        public void Remove(string csViewName)
        {
            // Removes only the first view with the name. Any later duplicates stay in the list.
            for (int i = 0; i < m_liItems.Count; i++)
            {
                if (m_liItems[i].ViewName.Equals(csViewName))
                {
                    m_liItems.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// SaveActualView
        /// </summary>
        public void SaveActualView(string csViewName, VectorDraw.Professional.vdObjects.vdDocument clVdDocument)
        {
            // An existing view is updated in place and keeps its list position. A new one is
            // appended at the end. Exist and Find each scan the list, so the lookup runs twice for
            // an existing name.
            CL_VdView clView = null;
            if (Exist(csViewName))
            {
                clView = Find(csViewName);
                clView.GetActiveLayOut(clVdDocument);
            }
            else
            {
                clView = new CL_VdView();
                clView.GetActiveLayOut(clVdDocument, csViewName);
                m_liItems.Add(clView);
            }
        }
    }
}
