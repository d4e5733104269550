/*
 * Builds 2D move/rotate/scale transformations for geometry. centerPolygon shifts a polyline so its
 * gravity point lands on a given point. CreateTransformByFourPoints derives a transformation from
 * two old/new point pairs, so the first old point maps onto the first new point and the old
 * segment takes the new segment's length and direction.
 */
using System;

using fennoNor;
using solsaBex;

using GeometrieManager;

namespace galnono
{
  public class CoordinateSystemHelper
  {
    public CoordinateSystemHelper()
    {
    }



    //-- Polygone und ihre Attribute (Flaeche, Schwerpunkt, etc. verschieben, ...)
    public static void centerPolygon(ref GeoObjectPolyline polyDef, GeoPoint3D pP1)
    {
      GeoPoint p_pos = new GeoPoint();
      bool gravity_ok = polyDef.CalculateGravityPoint(ref p_pos);
      
      transformationDefinitionMoveRotateScale2D move = new transformationDefinitionMoveRotateScale2D();
      move.SetScaleXY(1);
      // The shift is the target minus the gravity point: gravity (3,4) and pP1 (10,10) give (7,6).
      // The scale of 1 about the default nullpoint leaves coordinates unchanged.
      move.SetTranslation(pP1.X - p_pos.X, pP1.Y - p_pos.Y);
      polyDef.Transform(move);
    }



    public static transformationDefinitionMoveRotateScale2D CreateTransformByFourPoints
          (solsaBex.InterfacePointBase pOneOLD, 
           solsaBex.InterfacePointBase pOneNEW,
           solsaBex.InterfacePointBase pTwoOLD, 
           solsaBex.InterfacePointBase pTwoNEW,
           bool doScale = true)
    {
      double xone_OLD = pOneOLD.X;
      double yone_OLD = pOneOLD.Y;
      double xone_NEW = pOneNEW.X;
      double yone_NEW = pOneNEW.Y;
      
      double xtwo_OLD = pTwoOLD.X;
      double ytwo_OLD = pTwoOLD.Y;
      double xtwo_NEW = pTwoNEW.X;
      double ytwo_NEW = pTwoNEW.Y;
      
      //-- Calculate parameter needed
      double world_x1 = xone_OLD;
      double world_y1 = yone_OLD;
      
      double world_x2 = xtwo_OLD;
      double world_y2 = ytwo_OLD;
      
      double screen_x1 = xone_NEW;
      double screen_y1 = yone_NEW;
      
      double screen_x2 = xtwo_NEW;
      double screen_y2 = ytwo_NEW;
      
      Double angle_line1 = GeometrieManager.GeoTool.Get().CoordDirection(world_x1, world_y1, world_x2, world_y2);
      Double angle_line2 = GeometrieManager.GeoTool.Get().CoordDirection(screen_x1, screen_y1, screen_x2, screen_y2);
      
      Double mover_x = screen_x1 - world_x1;
      Double mover_y = screen_y1 - world_y1;
      
      Double rotator_angle = angle_line2 - angle_line1;
      
      Double size_factor = 1;
      if (doScale)
      {
        // This works out to new distance divided by old distance, so old length 1 and new length 2
        // give 2. Coincident old points give infinity, coincident new points give 0, and both give
        // NaN.
        size_factor = 1 / (GeoTool.Get().CoordDistance2D(world_x1, world_y1, world_x2, world_y2) / GeoTool.Get().CoordDistance2D(screen_x1, screen_y1, screen_x2, screen_y2));
      }
      
      
      //-- now move
      transformationDefinitionMoveRotateScale2D move = new transformationDefinitionMoveRotateScale2D();
      move.SetTranslation(mover_x, mover_y);
      
      move.SetRotation(screen_x1, screen_y1, rotator_angle);
      
      //-- now scale
      move.SetScaleXY(size_factor);
      // Transform scales about the old first point before translating, so that point is not moved
      // by the scale and lands exactly on the new first point. The rotation then runs about that
      // same new point.
      move.SetScaleNullpoint(world_x1, world_y1);
      
      return move;
    }
  }
}
