using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using solsaBex;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Base class for all cell-rows.<br/>
/// Provides basic properties and methods for interaction between data and grid cells.<br/>
/// The current row/data can be accessed using <see cref="InternalObject"/>.<br/>
/// </summary>
/// <typeparam name="T"></typeparam>
[TypeConverter(typeof(ExpandableObjectConverter))]
public abstract class DisplayRow<T> : IGeoInsideSelectionVisible, IGeoInsideSelection, solsaBex.garvotor_interface_node_iconname
{
    public DisplayRow(T internalObject)
    {
        this.InternalObject = internalObject;
    }

    /// <summary>
    /// The item which this row is displaying.
    /// </summary>
    [Browsable(false)]
    public virtual T InternalObject { get; }

    /// <summary>
    /// Has no setter and no body, so it stays false unless a derived class overrides it.
    /// </summary>
    [Browsable(false)]
    public virtual bool IsVisible { get; }


    public virtual IEnumerable<InterfacePointBase> GetCheckPoints()
    {
        return new List<InterfacePointBase>();
    }

    /// <summary>
    /// <br/>
    /// <br/>
    /// Note: The <see cref="DisplayRow{T}"/> needs to implement the interface garvotor_interface_node_iconname because the IconName is not an Attribute but a Treelist.Node.IconName!
    /// </summary>
    /// <returns></returns>
    /// <inheritdoc/>
    public string GetNodeIconName()
    {
        // Items that do not provide an icon name get an empty string instead of an error.
        garvotor_interface_node_iconname node = this.InternalObject as garvotor_interface_node_iconname;

        if (node == null)
        {
            return string.Empty;
        }
        return node.GetNodeIconName();
    }

    /// <summary>
    /// Two rows are equal when they wrap equal objects, so a grid can match rows rebuilt around the
    /// same data.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (!(obj is DisplayRow<T> other))
        {
            return false;
        }
        // A row holding a null object throws here, and so do GetHashCode and ToString.
        return this.InternalObject.Equals(other.InternalObject);
    }

    /// <summary>
    /// Hash code follows the wrapped object so that it stays consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return this.InternalObject.GetHashCode();
    }

    public override string ToString()
    {
        return this.InternalObject.ToString();
    }
}
