/*
 * Pulls a 2D vehicle toward each neighbour lying outside their combined radii, giving closer ones
 * more weight; overlapping neighbours add nothing.
 */
using UnityEngine;

namespace SDK.Lib
{
public class SteerForCohesion2D : SteerForNeighbors2D
{
    //calculating how strong the neighbor vehicle is.
    private float mK;
    private float mYOffset;
    public SteerForCohesion2D() 
    {
        mK = -1.0f;
        mYOffset = 10.0f;
    }

    public override Vector2 CalculateNeighborContribution( Vehicle2D other )
    {
        Vector2 toOtherVehicle = other.Position - Vehicle.Position;
        if (toOtherVehicle.sqrMagnitude > other.Radius + Vehicle.Radius)
        {
            float dist = toOtherVehicle.sqrMagnitude;
            // Dividing by the squared distance leaves a vector of length 1/distance; an offset of
            // (2,0) has sqr 4 and becomes (0.5,0).
            toOtherVehicle *= 1.0f / dist;

            // With radii summing to 2 and sqr 0.25, Weight is -1*(0.25-2)+10 = 11.75; results
            // below 1 are raised to 1.
            Weight = mK * (toOtherVehicle.sqrMagnitude - (other.Radius + Vehicle.Radius)) + mYOffset;
            if (Weight <= 1.0f)
            {
                Weight = 1.0f;
            }
            return toOtherVehicle;
        } 

		Weight = 0.0f;
        return UtilMath.ZeroVec2;
    }

    void OnDrawGizmos()
    {
    }
}
}
