/*
 * Eight neighbours counterclockwise from east, valued 0 to 7; NEIGHBOUR_COUNT equals eight.
 */
namespace SDK.Lib
{
	public enum NeighbourIndex
	{
		NEIGHBOUR_EAST,
		NEIGHBOUR_NORTHEAST,
		NEIGHBOUR_NORTH,
		NEIGHBOUR_NORTHWEST,
		NEIGHBOUR_WEST,
		NEIGHBOUR_SOUTHWEST,
		NEIGHBOUR_SOUTH,
		NEIGHBOUR_SOUTHEAST,
		NEIGHBOUR_COUNT,
	}
}
