// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the grid's state between requests, written compactly into the control's view state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread.Model;

namespace FarPoint.Web.Spread
{
    /// <summary>
    /// Turns a grid's settings into one compact string and back again. Save writes the spread-wide
    /// scroll, pager and command-bar settings, then each sheet's counts, styles, row and column
    /// entries, cells and spans, with a BinaryWriter. The Writer numbers each cell type the first
    /// time a style uses it, and those types are written ahead of everything else so that Load can
    /// rebuild its array before any style refers to an entry. The result is Deflate-compressed and
    /// Base64-encoded. Load reads back in exactly the same order and fills the sheets that already
    /// exist, so each write step must keep the same order as its matching read step. Styles and
    /// fonts start with a flag byte whose bits say which optional parts follow, and any value or
    /// cell type not of a built-in kind is stored through BinaryFormatter with its length in front.
    /// </summary>
    internal static class SpreadState
    {
        private sealed class Writer
        {
            internal readonly BinaryWriter W;
            internal readonly Dictionary<ICellType, int> Types = new Dictionary<ICellType, int>();
            internal readonly List<ICellType> TypeList = new List<ICellType>();

            internal Writer(Stream s) { W = new BinaryWriter(s); }
        }

        // ---- save ----

        internal static string Save(FpSpread spread)
        {
            MemoryStream body = new MemoryStream();
            Writer w = new Writer(body);
            BinaryWriter b = w.W;
            b.Write((byte)spread.VerticalScrollBarPolicy);
            b.Write((byte)spread.HorizontalScrollBarPolicy);
            PagerInfo p = spread.Pager;
            b.Write((byte)p.Position);
            b.Write((byte)p.Mode);
            b.Write((byte)p.Align);
            WriteColor(b, p.ForeColor);
            WriteColor(b, p.BackColor);
            WriteFont(b, p.Font);
            b.Write(p.PageCount);
            CommandBarInfo cb = spread.CommandBar;
            b.Write(cb.Visible);
            WriteColor(b, cb.BackColor);
            b.Write((byte)cb.ButtonType);

            b.Write(spread.Sheets.Count);
            for (int i = 0; i < spread.Sheets.Count; i++) WriteSheet(w, spread.Sheets[i]);

            // The cell types come first in the output, so that the cells can refer to them by number.
            MemoryStream all = new MemoryStream();
            BinaryWriter head = new BinaryWriter(all);
            head.Write(w.TypeList.Count);
            foreach (ICellType type in w.TypeList) WriteCellType(head, type);
            head.Flush();
            b.Flush();
            body.WriteTo(all);
            MemoryStream packed = new MemoryStream();
            using (DeflateStream z = new DeflateStream(packed, CompressionMode.Compress, true))
                z.Write(all.GetBuffer(), 0, (int)all.Length);
            return Convert.ToBase64String(packed.GetBuffer(), 0, (int)packed.Length);
        }

        private static void WriteSheet(Writer w, SheetView s)
        {
            BinaryWriter b = w.W;
            b.Write(s.rowCount);
            b.Write(s.columnCount);
            b.Write(s.headerRowCount);
            b.Write(s.PageSize);
            b.Write(s.AutoPostBack);
            b.Write(s.ColumnHeaderVisible);
            b.Write(s.RowHeaderVisible);
            WriteColor(b, s.GridLineColor);
            b.Write(s.ActiveRow);
            b.Write(s.ActiveColumn);
            b.Write(s.pageIndex);
            WriteStyle(w, s.defaultStyle);
            WriteStyle(w, s.columnHeaderStyle);
            WriteStyle(w, s.sheetCornerStyle);
            WriteAxis(w, s.rowInfo);
            WriteAxis(w, s.columnInfo);
            WriteAxis(w, s.headerRowInfo);
            WriteAxis(w, s.rowHeaderColumnInfo);
            WriteArea(w, s.data);
            WriteArea(w, s.header);
            WriteArea(w, s.corner);
        }

        private static void WriteAxis(Writer w, Dictionary<int, AxisInfo> axis)
        {
            BinaryWriter b = w.W;
            b.Write(axis.Count);
            foreach (KeyValuePair<int, AxisInfo> e in axis)
            {
                b.Write(e.Key);
                b.Write(e.Value.Visible);
                b.Write(e.Value.Size);
                b.Write((byte)e.Value.Merge);
                WriteStyle(w, e.Value.Style);
            }
        }

        private static void WriteArea(Writer w, Area area)
        {
            BinaryWriter b = w.W;
            b.Write(area.Cells.Count);
            foreach (KeyValuePair<long, CellData> e in area.Cells)
            {
                b.Write(e.Key);
                WriteValue(b, e.Value.Value);
                WriteValue(b, e.Value.Tag);
                WriteString(b, e.Value.Note);
                WriteStyle(w, e.Value.Style);
            }
            b.Write(area.Spans.Items.Count);
            foreach (SpanRect s in area.Spans.Items)
            {
                b.Write(s.Row);
                b.Write(s.Column);
                b.Write(s.RowCount);
                b.Write(s.ColumnCount);
            }
        }

        private static void WriteStyle(Writer w, StyleInfo s)
        {
            BinaryWriter b = w.W;
            if (s == null)
            {
                b.Write((byte)0);
                return;
            }
            int flags = 1;
            if (!s.backColor.IsEmpty) flags |= 2;
            if (!s.foreColor.IsEmpty) flags |= 4;
            if (s.hAlign != HorizontalAlign.NotSet) flags |= 8;
            if (s.vAlign != VerticalAlign.NotSet) flags |= 16;
            if (s.locked != null) flags |= 32;
            if (s.cellType != null) flags |= 64;
            if (s.font != null || s.border != null) flags |= 128;
            b.Write((byte)flags);
            if ((flags & 2) != 0) WriteColor(b, s.backColor);
            if ((flags & 4) != 0) WriteColor(b, s.foreColor);
            if ((flags & 8) != 0) b.Write((byte)s.hAlign);
            if ((flags & 16) != 0) b.Write((byte)s.vAlign);
            if ((flags & 32) != 0) b.Write(s.locked.Value);
            if ((flags & 64) != 0)
            {
                int index;
                if (!w.Types.TryGetValue(s.cellType, out index))
                {
                    index = w.TypeList.Count;
                    w.Types[s.cellType] = index;
                    w.TypeList.Add(s.cellType);
                }
                b.Write(index);
            }
            if ((flags & 128) != 0)
            {
                WriteFont(b, s.font);
                b.Write(s.border != null);
                if (s.border != null)
                {
                    WriteColor(b, s.border.bottom);
                    WriteColor(b, s.border.right);
                }
            }
        }

        private static void WriteFont(BinaryWriter b, SpreadFont f)
        {
            int flags = 0;
            if (f != null)
            {
                flags = 1;
                if (f.name != null) flags |= 2;
                if (!f.size.IsEmpty) flags |= 4;
                if (f.bold != null) flags |= 8;
            }
            b.Write((byte)flags);
            if ((flags & 2) != 0) b.Write(f.name);
            if ((flags & 4) != 0)
            {
                b.Write((byte)f.size.Type);
                if (f.size.Type == FontSize.AsUnit)
                {
                    b.Write(f.size.Unit.Value);
                    b.Write((byte)f.size.Unit.Type);
                }
            }
            if ((flags & 8) != 0) b.Write(f.bold.Value);
        }

        private static void WriteCellType(BinaryWriter b, ICellType type)
        {
            Type t = type.GetType();
            if (t == typeof(TextCellType))
            {
                b.Write((byte)1);
            }
            else if (t == typeof(CheckBoxCellType))
            {
                b.Write((byte)2);
                b.Write(((CheckBoxCellType)type).AutoPostBack);
            }
            else
            {
                // A cell type of the program's own (such as a subclass): kept whole by serialisation.
                b.Write((byte)9);
                WriteBinary(b, type);
            }
        }

        private static void WriteColor(BinaryWriter b, Color c)
        {
            b.Write(!c.IsEmpty);
            if (!c.IsEmpty) b.Write(c.ToArgb());
        }

        private static void WriteString(BinaryWriter b, string s)
        {
            b.Write(s != null);
            if (s != null) b.Write(s);
        }

        private static void WriteValue(BinaryWriter b, object v)
        {
            if (v == null) b.Write((byte)0);
            else if (v is string) { b.Write((byte)1); b.Write((string)v); }
            else if (v is int) { b.Write((byte)2); b.Write((int)v); }
            else if (v is bool) { b.Write((byte)4); b.Write((bool)v); }
            else { b.Write((byte)9); WriteBinary(b, v); }
        }

        private static void WriteBinary(BinaryWriter b, object v)
        {
            MemoryStream m = new MemoryStream();
            new BinaryFormatter().Serialize(m, v);
            b.Write((int)m.Length);
            b.Write(m.GetBuffer(), 0, (int)m.Length);
        }

        // ---- load ----

        internal static void Load(FpSpread spread, string state)
        {
            BinaryReader r = new BinaryReader(new DeflateStream(new MemoryStream(Convert.FromBase64String(state)), CompressionMode.Decompress));
            ICellType[] types = new ICellType[r.ReadInt32()];
            for (int i = 0; i < types.Length; i++) types[i] = ReadCellType(r);

            spread.VerticalScrollBarPolicy = (ScrollBarPolicy)r.ReadByte();
            spread.HorizontalScrollBarPolicy = (ScrollBarPolicy)r.ReadByte();
            PagerInfo p = spread.Pager;
            p.Position = (PagerPosition)r.ReadByte();
            p.Mode = (PagerMode)r.ReadByte();
            p.Align = (HorizontalAlign)r.ReadByte();
            p.ForeColor = ReadColor(r);
            p.BackColor = ReadColor(r);
            ReadFont(r, p.Font);
            p.PageCount = r.ReadInt32();
            CommandBarInfo cb = spread.CommandBar;
            cb.Visible = r.ReadBoolean();
            cb.BackColor = ReadColor(r);
            cb.ButtonType = (ButtonType)r.ReadByte();

            // The sheets built with the page are filled in place.
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++) ReadSheet(r, spread.Sheets[i], types);
        }

        private static void ReadSheet(BinaryReader r, SheetView s, ICellType[] types)
        {
            s.rowCount = r.ReadInt32();
            s.columnCount = r.ReadInt32();
            s.headerRowCount = r.ReadInt32();
            s.PageSize = r.ReadInt32();
            s.AutoPostBack = r.ReadBoolean();
            s.ColumnHeaderVisible = r.ReadBoolean();
            s.RowHeaderVisible = r.ReadBoolean();
            s.GridLineColor = ReadColor(r);
            s.ActiveRow = r.ReadInt32();
            s.ActiveColumn = r.ReadInt32();
            s.pageIndex = r.ReadInt32();
            s.defaultStyle = ReadStyle(r, types) ?? new StyleInfo();
            s.columnHeaderStyle = ReadStyle(r, types);
            s.sheetCornerStyle = ReadStyle(r, types);
            ReadAxis(r, s.rowInfo, types);
            ReadAxis(r, s.columnInfo, types);
            ReadAxis(r, s.headerRowInfo, types);
            ReadAxis(r, s.rowHeaderColumnInfo, types);
            ReadArea(r, s.data, types);
            ReadArea(r, s.header, types);
            ReadArea(r, s.corner, types);
        }

        private static void ReadAxis(BinaryReader r, Dictionary<int, AxisInfo> axis, ICellType[] types)
        {
            axis.Clear();
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int key = r.ReadInt32();
                AxisInfo a = new AxisInfo();
                a.Visible = r.ReadBoolean();
                a.Size = r.ReadInt32();
                a.Merge = (MergePolicy)r.ReadByte();
                a.Style = ReadStyle(r, types);
                axis[key] = a;
            }
        }

        private static void ReadArea(BinaryReader r, Area area, ICellType[] types)
        {
            area.Cells.Clear();
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                long key = r.ReadInt64();
                CellData d = new CellData();
                d.Value = ReadValue(r);
                d.Tag = ReadValue(r);
                d.Note = ReadString(r);
                d.Style = ReadStyle(r, types);
                area.Cells[key] = d;
            }
            area.Spans.Items.Clear();
            count = r.ReadInt32();
            for (int i = 0; i < count; i++)
                area.Spans.Items.Add(new SpanRect { Row = r.ReadInt32(), Column = r.ReadInt32(), RowCount = r.ReadInt32(), ColumnCount = r.ReadInt32() });
        }

        private static StyleInfo ReadStyle(BinaryReader r, ICellType[] types)
        {
            int flags = r.ReadByte();
            if (flags == 0) return null;
            StyleInfo s = new StyleInfo();
            if ((flags & 2) != 0) s.backColor = ReadColor(r);
            if ((flags & 4) != 0) s.foreColor = ReadColor(r);
            if ((flags & 8) != 0) s.hAlign = (HorizontalAlign)r.ReadByte();
            if ((flags & 16) != 0) s.vAlign = (VerticalAlign)r.ReadByte();
            if ((flags & 32) != 0) s.locked = r.ReadBoolean();
            if ((flags & 64) != 0) s.cellType = types[r.ReadInt32()];
            if ((flags & 128) != 0)
            {
                SpreadFont f = new SpreadFont();
                if (ReadFont(r, f)) s.font = f;
                if (r.ReadBoolean())
                {
                    s.border = new Border();
                    s.border.bottom = ReadColor(r);
                    s.border.right = ReadColor(r);
                }
            }
            return s;
        }

        private static bool ReadFont(BinaryReader r, SpreadFont f)
        {
            int flags = r.ReadByte();
            if ((flags & 2) != 0) f.name = r.ReadString();
            if ((flags & 4) != 0)
            {
                FontSize type = (FontSize)r.ReadByte();
                if (type == FontSize.AsUnit)
                {
                    double value = r.ReadDouble();
                    f.size = new FontUnit(new Unit(value, (UnitType)r.ReadByte()));
                }
                else f.size = new FontUnit(type);
            }
            if ((flags & 8) != 0) f.bold = r.ReadBoolean();
            return flags != 0;
        }

        private static ICellType ReadCellType(BinaryReader r)
        {
            switch (r.ReadByte())
            {
                case 1:
                    return new TextCellType();
                case 2:
                    return new CheckBoxCellType { AutoPostBack = r.ReadBoolean() };
                default:
                    return (ICellType)ReadBinary(r);
            }
        }

        private static Color ReadColor(BinaryReader r)
        {
            return r.ReadBoolean() ? Color.FromArgb(r.ReadInt32()) : Color.Empty;
        }

        private static string ReadString(BinaryReader r)
        {
            return r.ReadBoolean() ? r.ReadString() : null;
        }

        private static object ReadValue(BinaryReader r)
        {
            switch (r.ReadByte())
            {
                case 0: return null;
                case 1: return r.ReadString();
                case 2: return r.ReadInt32();
                case 4: return r.ReadBoolean();
                default: return ReadBinary(r);
            }
        }

        private static object ReadBinary(BinaryReader r)
        {
            int length = r.ReadInt32();
            return new BinaryFormatter().Deserialize(new MemoryStream(r.ReadBytes(length)));
        }
    }
}
