/*
 * Holds one 2D transformation made of an optional scale about a nullpoint, a translation and a
 * rotation about a centre point, each switched on by its Has flag. Callers set the steps with the
 * Set methods, then pass coordinates, points or single values through the Transform overloads. A
 * forward transformation scales, then translates, then rotates. CreateReverseTransformation builds
 * an object whose IsReverseTransformation flag makes the same methods run the steps in the
 * opposite order, with negated translation and angle and with division by the scale.
 */
using solsaBex;
using GeometrieManager;


namespace galnono
{
  public class transformationDefinitionMoveRotateScale2D : transformationDefinitionBase
  {
    /// <summary>
    /// Read at Transform time: true runs rotate, translate, then divide by the scale; false runs
    /// scale, translate, then rotate.
    /// </summary>
    public bool IsReverseTransformation;
    
    public bool HasTranslation;
    public double TranslationX;
    public double TranslationY;
    public double TranslationZ;
    
    public bool HasRotation;
    public double RotationX;
    public double RotationY;
    public double RotationANGLE;
    
    public bool HasScale;
    public bool HasScaleNullpoint;
    public double ScaleNullpointX;
    public double ScaleNullpointY;

    /// <summary>
    /// Defaults of 1 leave coordinates unchanged when HasScale is set without a factor. A ScaleZ of
    /// 1 also keeps z untouched after SetScaleXY or SetScale.
    /// </summary>
    public double ScaleX = 1.0;
    public double ScaleY = 1.0;
    public double ScaleZ = 1.0;
    public GeometrieManager.GeoExtents ScaleBaseExtents = new GeoExtents();

      
    public transformationDefinitionMoveRotateScale2D()
    {
    }


    public override transformationDefinitionBase CreateReverseTransformation()
    {
      //-- new transformation with every thing inversed
      transformationDefinitionMoveRotateScale2D reverse_trans = new transformationDefinitionMoveRotateScale2D();
      // The reverse keeps the same rotation centre and scale factors and relies on
      // IsReverseTransformation for step order and division. For example, forward scale 2 about
      // (0,0) plus translation (10,10) maps (1,0) to (2,0) and then (12,10); the reverse maps it
      // back to (2,0) and then (1,0).
      if (HasTranslation)
      {
        reverse_trans.HasTranslation = true;
        reverse_trans.TranslationX = (this.TranslationX * -1);
        reverse_trans.TranslationY = (this.TranslationY * -1);
        reverse_trans.TranslationZ = (this.TranslationZ * -1);
      }
      
      if (HasRotation)
      {
        reverse_trans.HasRotation = true;
        reverse_trans.RotationX = (this.RotationX);
        reverse_trans.RotationY = (this.RotationY);
        reverse_trans.RotationANGLE = (this.RotationANGLE * -1);
      }
      
      if (HasScale)
      {
        reverse_trans.HasScale = true;
        reverse_trans.ScaleX = (this.ScaleX);
        reverse_trans.ScaleY = (this.ScaleY);
        reverse_trans.ScaleZ = (this.ScaleZ);
        
        // Without a nullpoint, the copied nullpoint fields stay 0, matching the forward default.
        // Transform subtracts the nullpoint fields whether or not HasScaleNullpoint is set.
        if (HasScaleNullpoint)
        {
          reverse_trans.HasScaleNullpoint = true;
          reverse_trans.ScaleNullpointX = (this.ScaleNullpointX);
          reverse_trans.ScaleNullpointY = (this.ScaleNullpointY);
        }
      }
      
      reverse_trans.IsReverseTransformation = true;
      return reverse_trans;
    }
    
    public void Clear()
    {
      // Only the three step flags are reset. Stored values, HasScaleNullpoint and
      // IsReverseTransformation are kept, so a later SetScaleXY still scales about the earlier
      // nullpoint.
      this.HasTranslation = false;
      this.HasRotation = false;
      this.HasScale = false;
      this.ClearIdentityCheck();
    }

    public void SetTranslation(double xo, double yo)
    {
      this.HasTranslation = true;
      this.TranslationX = xo;
      this.TranslationY = yo;
      this.TranslationZ = 0;
    }
    public void SetTranslation(double xo, double yo, double zo)
    {
      this.HasTranslation = true;
      this.TranslationX = xo;
      this.TranslationY = yo;
      this.TranslationZ = zo;
    }

    public void SetRotation(InterfacePointBase point, double angle)
    {
      this.SetRotation(point.X, point.Y, angle);
    }
    public void SetRotation(double xo, double yo, double angle)
    {
      this.HasRotation = true;
      this.RotationX = xo;
      this.RotationY = yo;
      this.RotationANGLE = angle;
    }

    public void SetScaleXY(double sf)
    {
      this.HasScale = true;
      this.ScaleX = sf;
      this.ScaleY = sf;
      this.ScaleZ = 1.0;
    }
    public void SetScaleXYZ(double sf)
    {
      this.HasScale = true;
      this.ScaleX = sf;
      this.ScaleY = sf;
      this.ScaleZ = sf;
    }
    public void SetScale(double xs, double ys)
    {
      this.HasScale = true;
      this.ScaleX = xs;
      this.ScaleY = ys;
      this.ScaleZ = 1.0;
    }
    public void SetScaleNullpoint(double xc, double yc)
    {
      this.ScaleNullpointX = xc;
      this.ScaleNullpointY = yc;
      this.HasScaleNullpoint = true;
    }
    
    
    public override void Transform(InterfacePointBase point)
    {
      double xx = point.X;
      double yy = point.Y;
      double zz = point.Z;
      // Runs the point through the three-coordinate overload on locals and writes all three values
      // back.
      this.Transform(ref xx, ref yy, ref zz);
      point.X = xx;
      point.Y = yy;
      point.Z = zz;
    }

    public override void Transform(ref double xcoord, ref double ycoord)
    {
      if (!this.IsReverseTransformation)
      {
        //-- skalieren
        if (HasScale)
        {
          // Shift to the nullpoint, scale, then shift back: factor 2 about (1,1) turns (3,1) into
          // (5,1).
          xcoord -= this.ScaleNullpointX;
          ycoord -= this.ScaleNullpointY;

          xcoord *= this.ScaleX;
          ycoord *= this.ScaleY;
          
          xcoord += this.ScaleNullpointX;
          ycoord += this.ScaleNullpointY;
        }
        
        //-- verschieben
        if (HasTranslation)
        {
          xcoord += this.TranslationX;
          ycoord += this.TranslationY;
        }

        //-- drehen
        if (HasRotation)
        {
          GeometrieManager.GeoTool.Get().RotateCoordByPoint(ref xcoord, ref ycoord, this.RotationX, this.RotationY, this.RotationANGLE);
        }
      }
      //-- reverse
      else
      {
        //-- drehen
        if (HasRotation)
        {
          // The forward rotation ran last, so it is undone first; the reverse object's angle is
          // already negated.
          GeometrieManager.GeoTool.Get().RotateCoordByPoint(ref xcoord, ref ycoord, this.RotationX, this.RotationY, this.RotationANGLE);
        }
        
        //-- verschieben
        if (HasTranslation)
        {
          xcoord += this.TranslationX;
          ycoord += this.TranslationY;
        }

        if (HasScale)
        {
          xcoord -= this.ScaleNullpointX;
          ycoord -= this.ScaleNullpointY;

          xcoord /= this.ScaleX;
          ycoord /= this.ScaleY;
          
          xcoord += this.ScaleNullpointX;
          ycoord += this.ScaleNullpointY;
        }

      }
    }
    
    
    /// <summary>
    /// Same steps as the two-coordinate overload, except that z is scaled without a nullpoint
    /// offset and shifted by TranslationZ. The rotation acts in the x-y plane only.
    /// </summary>
    public override void Transform(ref double xcoord, ref double ycoord, ref double zcoord)
    {
      if (!this.IsReverseTransformation)
      {
        //-- skalieren
        if (HasScale)
        {
          xcoord -= this.ScaleNullpointX;
          ycoord -= this.ScaleNullpointY;

          xcoord *= this.ScaleX;
          ycoord *= this.ScaleY;
          zcoord *= this.ScaleZ;
          
          xcoord += this.ScaleNullpointX;
          ycoord += this.ScaleNullpointY;
        }
        
        //-- verschieben
        if (HasTranslation)
        {
          xcoord += this.TranslationX;
          ycoord += this.TranslationY;
          zcoord += this.TranslationZ;
        }

        //-- drehen
        if (HasRotation)
        {
          GeometrieManager.GeoTool.Get().RotateCoordByPoint(ref xcoord, ref ycoord, this.RotationX, this.RotationY, this.RotationANGLE);
        }
      }
      //-- reverse
      else
      {
        //-- drehen
        if (HasRotation)
        {
          GeometrieManager.GeoTool.Get().RotateCoordByPoint(ref xcoord, ref ycoord, this.RotationX, this.RotationY, this.RotationANGLE);
        }
        
        //-- verschieben
        if (HasTranslation)
        {
          xcoord += this.TranslationX;
          ycoord += this.TranslationY;
          zcoord += this.TranslationZ;
        }

        if (HasScale)
        {
          xcoord -= this.ScaleNullpointX;
          ycoord -= this.ScaleNullpointY;

          xcoord /= this.ScaleX;
          ycoord /= this.ScaleY;
          zcoord /= this.ScaleZ;
          
          xcoord += this.ScaleNullpointX;
          ycoord += this.ScaleNullpointY;
        }

      }
    }
    
    
    public override void Transform(ref double value)
    {
      if (HasScale)
      {
        TransformScale(ref value);
      }
    }
    
    public override void TransformRotation(ref double value)
    {
      if (HasRotation)
      {
        // Works in both directions because the reverse object holds the negated angle.
        value += this.RotationANGLE;
      }
    }
    
    public override void TransformLength(ref double value)
    {
      if (HasScale)
        TransformScale(ref value);
    }
    
    public override void TransformScale(ref double value)
    {
      // Uses ScaleX only and checks no Has flag, so with different x and y factors lengths follow
      // the x factor. The callers here gate it on HasScale.
      if (this.IsReverseTransformation)
        value /= this.ScaleX;
      else
        value *= this.ScaleX;
    }

    //-- Hilfsmethoden
    public static void PerformTranslation(garvotor_interface_transformable transformobject, double offsetx, double offsety)
    {
      // Wraps the offsets in a translation-only transformation and lets the object apply it to
      // itself.
      transformationDefinitionMoveRotateScale2D move = new galnono.transformationDefinitionMoveRotateScale2D();
      move.SetTranslation(offsetx, offsety);
      transformobject.Transform(move);
    }
  }
}
