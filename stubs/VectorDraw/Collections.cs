// Stand-in for VectorDraw's collections (VectorDraw.Professional.vdCollections): in-memory lists.
// A collection owned by a document gives each primary added to it a handle there.
using System;
using System.Collections;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdCollections
{
    public class vdCollection<T> : vdPrimary, IEnumerable<T> where T : class
    {
        internal readonly List<T> m_Items = new List<T>();
        internal vdDocument m_Owner;
        private readonly Func<T, string> m_Name;

        internal vdCollection(vdDocument owner, Func<T, string> name)
        {
            m_Owner = owner;
            m_Name = name;
        }

        public int Count
        {
            get { return m_Items.Count; }
        }

        public T this[int index]
        {
            get { return m_Items[index]; }
        }

        public virtual bool AddItem(T item)
        {
            if (item == null) return false;
            m_Items.Add(item);
            vdPrimary p = item as vdPrimary;
            if (m_Owner != null && p != null) m_Owner.Register(p);
            return true;
        }

        public bool RemoveItem(T item)
        {
            if (!m_Items.Remove(item)) return false;
            vdPrimary p = item as vdPrimary;
            if (m_Owner != null && p != null) m_Owner.Unregister(p);
            return true;
        }

        /// <summary>The first item of that name (case-insensitive), or null.</summary>
        public T FindName(string name)
        {
            if (m_Name == null || name == null) return null;
            return m_Items.Find(i => string.Equals(m_Name(i), name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Extended data of a primary: name/value pairs in the order they were added.</summary>
    public class vdXProperties : vdCollection<vdXProperty>
    {
        public vdXProperties()
            : base(null, p => p.Name)
        {
        }
    }

    public class vdEntities : vdCollection<vdFigure>
    {
        internal vdEntities(vdDocument owner)
            : base(owner, null)
        {
        }

        public override bool AddItem(vdFigure item)
        {
            if (!base.AddItem(item)) return false;
            if (item.Layer == null && m_Owner != null) item.Layer = m_Owner.ActiveLayer;
            return true;
        }
    }

    /// <summary>A collection whose items are found and made by name.</summary>
    public class vdNamedCollection<T> : vdCollection<T> where T : class
    {
        private readonly Func<string, T> m_New;

        internal vdNamedCollection(vdDocument owner, Func<T, string> name, Func<string, T> create)
            : base(owner, name)
        {
            m_New = create;
        }

        /// <summary>Adds a new item of that name.</summary>
        public virtual T Add(string name)
        {
            T item = m_New(name);
            AddItem(item);
            return item;
        }
    }

    public class vdLayers : vdNamedCollection<vdLayer>
    {
        internal vdLayers(vdDocument owner)
            : base(owner, l => l.Name, n => new vdLayer { Name = n })
        {
        }
    }

    public class vdLayouts : vdNamedCollection<vdLayout>
    {
        internal vdLayouts(vdDocument owner)
            : base(owner, l => l.Name, n => new vdLayout(owner, n))
        {
        }
    }

    public class vdBlocks : vdNamedCollection<vdBlock>
    {
        internal vdBlocks(vdDocument owner)
            : base(owner, b => b.Name, n => new vdBlock(owner, n))
        {
        }
    }

    /// <summary>A named set of figures, kept with the document.</summary>
    public class vdGroup : vdCollection<vdFigure>
    {
        internal vdGroup(string name)
            : base(null, null)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>Adds the figure unless it is already a member.</summary>
        public override bool AddItem(vdFigure item)
        {
            return !m_Items.Contains(item) && base.AddItem(item);
        }
    }

    public class vdGroups : vdNamedCollection<vdGroup>
    {
        internal vdGroups(vdDocument owner)
            : base(owner, g => g.Name, n => new vdGroup(n))
        {
        }
    }

    /// <summary>A named selection of figures.</summary>
    public class vdSelection : vdCollection<vdFigure>
    {
        public enum AddItemCheck
        {
            Nochecking = 0,
        }

        internal vdSelection(string name)
            : base(null, null)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>Adds a figure; with <paramref name="checkExist"/> a figure already selected is refused.</summary>
        public bool AddItem(vdFigure item, bool checkExist, AddItemCheck check)
        {
            if (checkExist && m_Items.Contains(item)) return false;
            return AddItem(item);
        }
    }

    public class vdSelections : vdNamedCollection<vdSelection>
    {
        internal vdSelections(vdDocument owner)
            : base(owner, s => s.Name, n => new vdSelection(n))
        {
        }

        /// <summary>The selection of that name, made empty if it exists, else a new one.</summary>
        public override vdSelection Add(string name)
        {
            vdSelection sel = FindName(name);
            if (sel == null) return base.Add(name);
            sel.m_Items.Clear();
            return sel;
        }
    }
}
