/*
 * Collects name/value pairs and writes them onto a VectorDraw object as extended properties. The
 * three-argument constructor, or Add_Standard, seeds two standard entries. Both are named with the
 * application name: one holds the base name and the other the identifier number. Add appends
 * further entries named by the decimal text of an integer code. AppendList turns each entry, in
 * list order, into a vdXProperty on the target object. The parameterless constructor adds no
 * standard entries.
 */
using System;
using System.Collections.Generic;

using VectorDraw.Professional.vdObjects;

namespace aldenor.VDRAW
{
    /// <summary>
    /// The default name equals the default application name of CL_aldenorXData.
    /// </summary>
    public class CL_aldenorXDataItem
    {
        internal String m_csName;
        internal object m_Value;

        public CL_aldenorXDataItem()
        {
            m_csName = "aldenorAPP";
            m_Value = null;
        }

        public String Name
        {
            get { return m_csName; }
            set { m_csName = value; }
        }
        public Object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
    public class CL_aldenorXData
    {
        internal string m_csApplicationName;
        internal string m_csBaseName;
        internal int m_nKennung;
        internal List<CL_aldenorXDataItem> m_XData = null;

        public CL_aldenorXData()
        {
            m_csApplicationName = "aldenorAPP";
            m_csBaseName = "*NN*";
            m_nKennung = 99999999;
            m_XData = new List<CL_aldenorXDataItem>();
        }
        public CL_aldenorXData(String csApplicationName, String csBaseName, int nKennung)
        {
            m_csApplicationName = csApplicationName;
            m_csBaseName = csBaseName;
            m_nKennung = nKennung;
            m_XData = new List<CL_aldenorXDataItem>();
            Add_Standard();
        }
        /// <summary>
        /// Any failure to access the list, such as index 5 in a two-item list, is rethrown as a
        /// plain Exception with the message "XData out of range (get 5/2)". The original exception
        /// is dropped.
        /// </summary>
        public CL_aldenorXDataItem this[int nIndex]
        {
            get
            {
                try
                {
                    return m_XData[nIndex];
                }
                catch
                {
                    throw new Exception(string.Format("XData out of range (get {0}/{1})", nIndex, m_XData.Count));
                }
            }
            set
            {
                try
                {
                    m_XData[nIndex] = value;
                }
                catch
                {
                    throw new Exception(string.Format("XData out of range (set {0}/{1})", nIndex, m_XData.Count));
                }
            }
        }
        public int Count
        {
            get { return m_XData.Count; }
        }
        /// <summary>
        /// Add_Standard
        /// </summary>
        public void Add_Standard()
        {
            // The standard pair is added only to an empty list. Calling this twice does not
            // duplicate it, and if Add has already put entries in, the pair is never added.
            if (this.m_XData.Count == 0)
            {
                CL_aldenorXDataItem Item = new CL_aldenorXDataItem();
                Item.m_csName = this.m_csApplicationName;
                Item.m_Value = this.m_csBaseName;
                this.m_XData.Add(Item);
                Item = new CL_aldenorXDataItem();
                Item.m_csName = this.m_csApplicationName;
                Item.m_Value = this.m_nKennung;
                this.m_XData.Add(Item);
            }
        }
        /// <summary>
        /// Add_Standard
        /// </summary>
        public void Add_Standard(VectorDraw.Professional.vdObjects.vdPrimary VdObjekt)
        {
            if (this.m_XData.Count == 0)
            {
                CL_aldenorXDataItem Item = new CL_aldenorXDataItem();
                Item.m_csName = this.m_csApplicationName;
                Item.m_Value = this.m_csBaseName;
                this.m_XData.Add(Item);
                Item = new CL_aldenorXDataItem();
                Item.m_csName = this.m_csApplicationName;
                Item.m_Value = this.m_nKennung;
                this.m_XData.Add(Item);
            }
            this.AppendList(VdObjekt);
        }
        /// <summary>
        /// Add
        /// </summary>
        public void Add(int nXED_Kz, object clObj)
        {
            CL_aldenorXDataItem Item = new CL_aldenorXDataItem();
            // The entry name is the code as decimal text. For example, code 1000 gives "1000".
            Item.m_csName = nXED_Kz.ToString();
            Item.m_Value = clObj;
            this.m_XData.Add(Item);
        }
        public void AppendList(VectorDraw.Professional.vdObjects.vdPrimary VdObjekt)
        {
            // Any exception silently stops the copy. Properties already added to the object stay
            // there.
            try
            {
                for (int i = 0; i < m_XData.Count; i++)
                {
                    VectorDraw.Professional.vdObjects.vdXProperty vdProp = new VectorDraw.Professional.vdObjects.vdXProperty();
                    vdProp.Name = this.m_XData[i].m_csName;
                    vdProp.PropValue = this.m_XData[i].m_Value;
                    VdObjekt.XProperties.AddItem(vdProp);
                }
            }
            catch { }
        }
    }
}
