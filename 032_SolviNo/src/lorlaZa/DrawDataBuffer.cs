namespace lorlaZa
{
    using System;
    using System.Collections.Generic;
    using solsaBex;

    // buffer for 2D- and 3D-data
    // handle visibility
    // global selection-info
    public class DrawDataBuffer
    {
        /// <summary> Add's a <see cref="displayBufferedObjectConnection3D"/> to <see cref="ConnectionList3D"/>.
        ///           Will show an <see cref="System.Windows.Forms.MessageBox"/> if a null-refference is passed.
        /// </summary>
        ///
        /// <param name="con"> The <see cref="displayBufferedObjectConnection3D"/> to add to <see cref="ConnectionList3D"/>. </param>
        public void AddConnection3D(displayBufferedObjectConnection3D con)
        {
            // A null entry is reported to the user and dropped, so the list never holds nulls.
            if (con == null)
            {
                _ = System.Windows.Forms.MessageBox.Show("Fehler - zu addierender Eintrag ist leer);"); ;
                return;
            }
            // The list is created lazily, because ClearConnection3D resets it to null.
            if (ConnectionList3D == null)
            {
                ConnectionList3D = new List<displayBufferedObjectConnection3D>();
            }
            ConnectionList3D.Add(con);
        }

        /// <summary> Can be used to get the value of the <see cref="drawingPriority"/> field. This field
        ///           describes the draw priority of the buffer. A greater value meens higher draw priority.
        /// </summary>
        /// <value> A value representing the draw priority. </value>
        public int DrawingPriority { get => drawingPriority; set => drawingPriority = value; }

        /// <summary> Initializes a new instance of the <see cref ="DrawDataBuffer"/> class. </summary>
        public DrawDataBuffer()
        {
        }

        /// <summary>
        /// A read-only view, so callers go through the Add and Clear methods to change the list.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<DrawDataBuffer> KnownBuffers => _knownBuffers.AsReadOnly();

        public void ClearKnownBuffers() => _knownBuffers.Clear();

        public void AddKnownBuffer(DrawDataBuffer known) => _knownBuffers.Add(known);

        public void AddRangeKnownBuffer(IEnumerable<DrawDataBuffer> buffers) => _knownBuffers.AddRange(buffers);

    /// <summary> Clears the <see cref="ConnectionList3D"/>. Sets it
    ///           to <c>null</c>. </summary>
    public void ClearConnection3D() => ConnectionList3D = null;

    /// <summary> Indicates if the geometry in the <see cref ="DrawDataBuffer"/> is changed and so
    ///           needs to be redrawn in the view. </summary>
    ///
    /// <returns>
    ///         <li> <c>true</c> if the geometry is changed, resp. needs to be redrawn. </li>
    ///         <li> <c>false</c> if the geometry isn't changed. Nothing has to be reloaded.
    ///              The view only needs to refresh. </li>
    /// </returns>
    public bool HasToRedraw() => RedrawNextTime2D ? true : false;

		/// <summary> Indicates if the geometry in the <see cref ="DrawDataBuffer"/> is changed and so
		///           needs to be redrawn in the view. </summary>
		///
		/// <returns>
		///         <li> <c>true</c> if the geometry is changed, resp. needs to be redrawn. </li>
		///         <li> <c>false</c> if the geometry isn't changed. Nothing has to be reloaded.
		///              The view only needs to refresh. </li>
		/// </returns>
		public bool HasToRedraw3D() => ConnectionList3D == null || RedrawNextTime3D ? true : false;

    public bool RedrawNextTime2D
    {
      get { return redrawNextTime2D; }
      set { redrawNextTime2D = value; }
    }

    public bool RedrawNextTime3D
    {
      get { return redrawNextTime3D; }
      set { redrawNextTime3D = value; }
    }

    /// <summary> Indicates if the element should be used for the selection. </summary>
    ///
    /// <value> <c>true</c> if the <see cref ="DrawDataBuffer"/> should be used for the selection.
    ///         Otherwise, if <c>false</c>. </value>
    public bool GetUseForSelection() => UseForSelection;

		/// <summary> Indicates if the visibility of the <see cref="DrawDataBuffer"/> has changed
		///           since the last call of <see cref="ResetVisibilityChanged"/>.
		/// </summary>
		///
		/// <returns> True if the visibility has changed. </returns>
		public bool GetVisibilityChanged() => _visibilityChanged;

		/// <summary> Resets the <see cref="_visibilityChanged"/> flag. </summary>
		public void ResetVisibilityChanged() => _visibilityChanged = false;

		/// <summary>
		/// Ignored while the lock from SetVisibilityWithLock is set.
		/// </summary>
		public void SetVisibility(bool visibleflag)
    {
      if (_isVisibleLocked)
      {
        return;
      }
      // Known buffers only follow real changes; setting the same value again does not touch them.
      if (_isVisible != visibleflag)
      {
        _visibilityChanged = true;
        ChangeKnownBuffersVisibility(visibleflag);
      }
      _isVisible = visibleflag;
      // A buffer that turns visible before it was ever drawn asks for a redraw, since
      // CheckAndRedraw skips hidden buffers. The check reads the flag that may still be set from
      // an earlier change that was not reset.
      if(_visibilityChanged && _isVisible && !hasFirstDrawPerformed)
      {
        Redraw();
      }
    }

    /// <summary>
    /// Sets the value directly, skipping the change flag, the known buffers and the redraw request.
    /// </summary>
    public void SetVisibilityWithLock(bool visible, bool locked)
    {
      _isVisible = visible;
      _isVisibleLocked = locked;
    }

    private void ChangeKnownBuffersVisibility(bool visibility)
    {
      foreach (var item in _knownBuffers)
      {
        item.SetMainVisibility(visibility);
      }
    }

    public bool GetOwnVisibilityFlag()
    {
      return _isVisible;
    }

    /// <summary>
    /// Leaves ConnectionList3D and all flags unchanged.
    /// </summary>
    public void ClearComplete()
    {
      OwnGL2D.Clear();
      OwnGL3D.Clear();
      ClearKnownBuffers();
    }

    /// <summary>
    /// Visible only when the main flag, the active flag and the own flag are all true.
    /// </summary>
    public bool GetIsCurrentVisible()
    {
      if (IsMainVisible && IsActive)
      {
        return _isVisible;
      }
      return false;
    }

    public void SetMainVisibility(bool ismainvisible)
    {
      // Also flags a change when the own flag differs from the new main value, even if the main
      // flag stays the same.
      if (IsMainVisible != ismainvisible || _isVisible != ismainvisible)
      {
        _visibilityChanged = true;
      }
      IsMainVisible = ismainvisible;
    }

    public bool RedrawAllowedByProjectManagement
    {
      get { return redrawAllowedByProjectManagement; }
      set { redrawAllowedByProjectManagement = value; }
    }

    public bool GetIsMainVisible()
    {
      return IsMainVisible;
    }

    /// <summary> Sets the <see cref ="DrawDataBuffer"/> to redraw the bound <see cref ="solsaBex.garvotor_interface_drawObj"/>.
    ///           By the next call of the draw event, the <see cref ="solsaBex.garvotor_interface_drawObj"/>
    ///           add it's custom data to the buffer again.
    /// </summary>
    public void Redraw()
    {
      // A buffer marked for removal takes no redraw; RedrawWithDrawDeleteFlag clears that mark
      // first.
      if (RemoveNextTime)
      {
        return;
      }
      RedrawNextTime2D = true;
      RedrawNextTime3D = true;
    }

    public void RedrawByProjectManagement()
    {
      // Project management requests are dropped while RedrawAllowedByProjectManagement is false.
      if (!redrawAllowedByProjectManagement)
      {
        return;
      }
      if (RemoveNextTime)
      {
        return;
      }
      RedrawNextTime2D = true;
      RedrawNextTime3D = true;
    }

    /// <summary> Sets the <see cref="RemoveNextTime"/> to <c>false</c> and requests a redraw
    ///           to show the target
    ///           <see cref = "garvotor_interface_drawObj"/> again. </summary>
    public void RedrawWithDrawDeleteFlag()
    {
      RedrawNextTime2D = true;
      RedrawNextTime3D = true;
      // Unlike Redraw, this also clears the removal mark, so the object shows again.
      RemoveNextTime = false;
    }

    /// <summary> Sets the <see cref ="DrawDataBuffer"/> to remove it's data on the next call on it's
    ///           custom draw event. Usaly the target <see cref = "solsaBex.garvotor_interface_drawObj"/>
    ///           is removed by set the reference to null. </summary>
    ///
    /// <seealso cref ="RemoveIrrevocably()"/>
    public void Remove()
    {
      RemoveNextTime = true;
    }

    /// <summary> Sets <see cref="RemoveNextTime"/> to <c>true</c> and the value of the field
    ///           <see cref="IsInRecycleBin"/> to <c>false</c>. </summary>
    ///
    /// <seealso cref ="Remove()"/>
    public void RemoveIrrevocably()
    {
      RemoveNextTime = true;
      // Clearing the recycle-bin flag leaves no way back through RestoreFromRecycleBin.
      IsInRecycleBin = false;
    }

    /// <summary> Sets the <see cref="IsInRecycleBin"/> to <c>true</c>. </summary>
    public void AddToRecycleBin()
    {
      IsInRecycleBin = true;
    }

    /// <summary> Sets the <see cref="RemoveNextTime"/>  and <see cref="IsInRecycleBin"/> 
    ///           to <c>false</c>. Use with Redraw to show the target
    ///           <see cref = "garvotor_interface_drawObj"/> again. </summary>
    public void RestoreFromRecycleBin()
    {
      RemoveNextTime = false;
      IsInRecycleBin = false;
    }

    public bool IsCurrentModule()
    {
      if (OwnerModule != null)
      {
        return OwnerModule.IF_IsCurrentModule();
      }
      return false;
    }

    /// <summary> Is <c>true</c> if the drawing object should be drawn before the
    ///           normal geometry. In this case a semi transparency could be used to
    ///           see the geometry behind this object. Is <c>false</c> by default, so the
    ///           geometry behind the target object isn't visible.
    /// </summary>
    ///
    /// <value> <c>true</c> if the target <see cref="solsaBex.garvotor_interface_drawObj"/> should be
    ///         drawn before the normal geometry.
    /// </value>
    public bool DrawWithTransparency { get; set; } = false;

    /// <summary> Value between <c>0</c> and <c>100</c> to use transparency by the target
    ///           <see cref="solsaBex.garvotor_interface_drawObj"/>.
    /// </summary>
    ///
    /// <value> An value between <c>0</c> and <c>100</c>. Default is <c>50</c>. A value of <c>100</c> can't be seen because its
    ///         completly invisible. Use <see cref="DrawWithTransparencyOn(double)"/> to set this value
    ///         and to set the flag <see cref="DrawWithTransparency"/> to <c>true</c>.</value>
    public double TransparencyValue { get; set; } = 50.0;

    /// <summary> Sets <see cref="DrawWithTransparency"/> to <c>true</c> and
    ///           <see cref="TransparencyValue"/> to the passed value.
    /// </summary>
    ///
    /// <param name="value"> Value between <c>0</c> and <c>100</c>. Higher value = more transparency. </param>
    public void DrawWithTransparencyOn(double value)
    {
      DrawWithTransparency = true;
      TransparencyValue = value;
    }

    /// <summary> Will set the <see cref="DrawWithTransparency"/> flag to <c>false</c>. </summary>
    public void DrawWithTransparencyOff()
    {
      DrawWithTransparency = false;
    }

    #region Private Member

    /// <summary> The list of 3D-drawings. The 2D-drawing is stored in
    ///           <see cref="OwnGL2D"/> </summary>
    public List<displayBufferedObjectConnection3D> ConnectionList3D = null;

    /// <summary> Buffer for myGL2D drawings. </summary>
    public localDisplayList OwnGL2D = new localDisplayListImplementation();

    /// <summary> Buffer for myGL3D drawings. </summary>
    public localDisplayList OwnGL3D = new localDisplayListImplementation();

    private List<DrawDataBuffer> _knownBuffers = new List<DrawDataBuffer>();

    // the drawingObj must redraw
    private bool redrawNextTime2D = true;

    /// <summary>
    /// Both flags start true so a new buffer is drawn on its first pass.
    /// </summary>
    private bool redrawNextTime3D = true;

    // use for selection yes/no
    public bool UseForSelection = true;

    public string LayerName = string.Empty;

    public bool IsActive { get; set; } = true;



    // the object is visible next time #
    private bool _isVisible = true;

    private bool IsMainVisible = true;

    private bool redrawAllowedByProjectManagement = true;

    public bool RemoveNextTime = false;
    public displayBufferedObject ParentBuffer = null;

    public bool IsInRecycleBin = false;
    public bool hasFirstDrawPerformed = false;

    private int drawingPriority = 0;
    public solsaBex.garvotor_interface_moduleBase OwnerModule = null;
    public solsaBex.isl_interface_commonData_ObjectNode CurrentObjectNode = null;
    private bool _visibilityChanged = false;
    private bool _isVisibleLocked = false;
    #endregion

    /// <summary>
    /// Returns true when the object is not in the 2D list or is visible by layer; false only if a
    /// matching entry is hidden by layer.
    /// </summary>
    public bool CheckObjectVisibleByLayer(object checkobj)
    {
      // Each entry of listOfObjects is cast to displayListVisibleObjectBase, so other entry types
      // throw here.
      foreach (displayListVisibleObjectBase item in OwnGL2D.listOfObjects)
      {
        if (item == checkobj)
        {
          if (!item.GetIsVisibleByLayer())
          {
            return false;
          }
        }
      }
      return true;
    }

    // only check buffer with the argument drawobj
    // the drawobj make the decidion if a mouse-hit has taken place
    // will be called, if the decidion should be made (for example in mouse-down-event or mouse-hit)

    public void CheckAndRedraw(garvotor_interface_drawable drawobj)
    {
      // Hidden or inactive buffers keep their old 2D data and their redraw flag until they become
      // visible again.
      if (!_isVisible || !IsActive)
      {
        return;
      }

      if (RedrawNextTime2D)
      {
        // Set before drawing, so SetVisibility no longer forces a redraw for this buffer.
        hasFirstDrawPerformed = true;
        // Remove the selections, beacuse the changes can be done.
        if (ParentBuffer != null)
        {
          if (ParentBuffer.ConnectedObject is garvotor_interface_localSelectionBuffered)
          {
            ((garvotor_interface_localSelectionBuffered)ParentBuffer.ConnectedObject).ClearLocalSelectionBuffered();
          }
        }
        // The list is cleared first and the object node passed on, so drawObject refills the 2D
        // buffer from scratch for that node.
        OwnGL2D.Clear();
        OwnGL2D.CurrentObjectNode = this.CurrentObjectNode;
        bool ret = drawobj.drawObject(OwnGL2D);
        // The flag is reset whatever drawObject returns, so a failed draw is not retried on its
        // own.
        RedrawNextTime2D = false;
      }

      return;
    }
  }
}
