/*
 * Draws a coloured frame that covers an outer rectangle except for an inner rectangular hole, and
 * lets pointer events pass through that hole. Callers assign the outer and inner RectTransforms
 * through the setters, which remember the previous widgets and run checkInvalidMesh. That check
 * flags a rebuild when a widget was swapped, moved or resized against the cached values. Nothing
 * is redrawn until commitInvalidMesh runs: it clears the flag, recomputes the eight corner points
 * in updateInfo and marks the graphic dirty, after which OnPopulateMesh builds the frame from
 * those cached corners. setVertexColor also only sets the flag, so a commit must follow it too.
 */
using UnityEngine;
using UnityEngine.UI;


namespace SDK.Lib
{
	public class HighlightMask : MaskableGraphic, ICanvasRaycastFilter
	{
		/// <summary>
		/// Widget held before the last setter call; checkInvalidMesh compares it with the current
		/// one to spot a swap.
		/// </summary>
		protected RectTransform mPreOuterWidget;
		public RectTransform mOuterWidget;

		protected RectTransform mPreInnerWidget;
		public RectTransform mInnerWidget;
		/// <summary>
		/// Outer anchored position and size as of the last updateInfo; checkInvalidMesh compares
		/// them with the live widget to detect a move or resize.
		/// </summary>
		protected Vector2 mOuterCenter = Vector2.zero;
		protected Vector2 mOuterSize = Vector2.zero;
		/// <summary>
		/// Inner position as returned by UtilApi.convUIPosFromOneToOtherLocal, plus the inner size,
		/// both as of the last updateInfo.
		/// </summary>
		protected Vector2 mInnerCenter = Vector2.zero;
		protected Vector2 mInnerSize = Vector2.zero;
		/// <summary>
		/// Corner points read by OnPopulateMesh; all stay at zero while either widget is missing,
		/// which collapses every triangle onto the origin.
		/// </summary>
		protected Vector2 mOuterLeftBottomPoint = Vector2.zero;
		protected Vector2 mOuterRightTopPoint = Vector2.zero;
		protected Vector2 mInnerLeftBottomPoint = Vector2.zero;
		protected Vector2 mInnerRightTopPoint = Vector2.zero;
		protected Color mVertexColor = Color.white;
		/// <summary>
		/// Set by checkInvalidMesh or setVertexColor and consumed by commitInvalidMesh.
		/// </summary>
		protected bool mIsMeshInvalid = false;

		protected override void Start()
		{
			// Computes the corners once from the widgets already assigned, so the first mesh has
			// real bounds without a commit.
			updateInfo();
		}
		public void setOuterWidget(RectTransform value)
		{
			mPreOuterWidget = mOuterWidget;
			mOuterWidget = value;
			checkInvalidMesh();
		}
		public void setInnerWidget(RectTransform value)
		{
			mPreInnerWidget = mInnerWidget;
			mInnerWidget = value;
			checkInvalidMesh();
		}
		public void setInnerAndOuterWidget(RectTransform interValue, RectTransform outerValue)
		{
			mPreOuterWidget = mOuterWidget;
			mOuterWidget = outerValue;

			mPreInnerWidget = mInnerWidget;
			mInnerWidget = interValue;

			checkInvalidMesh();
		}
		public void setVertexColor(Color value)
		{
			// Only a real change flags the mesh; the new colour reaches the vertices after
			// commitInvalidMesh.
			if (mVertexColor != value)
			{
				mIsMeshInvalid = true;
				mVertexColor = value;
			}
		}
		public void checkInvalidMesh()
		{
			bool isInvalidMesh = false;
			// The checks run in order and stop at the first difference; with either widget null
			// the mesh is always flagged, so the next commit resets the corners to zero.
			if (null != mInnerWidget && null != mOuterWidget)
			{
				if (mPreOuterWidget != mOuterWidget)
				{
					isInvalidMesh = true;
				}
				else if (mPreInnerWidget != mInnerWidget)
				{
					isInvalidMesh = true;
				}
				else if (mOuterCenter != mOuterWidget.anchoredPosition || mOuterSize != mOuterWidget.sizeDelta )
				{
					isInvalidMesh = true;
				}
				else if (mInnerCenter != mInnerWidget.anchoredPosition || mInnerSize != mInnerWidget.sizeDelta)
				{
					isInvalidMesh = true;
				}
			}
			else
			{
				isInvalidMesh = true;
			}
			// The flag is overwritten with this result rather than combined, so a false here
			// clears any earlier pending flag.
			mIsMeshInvalid = isInvalidMesh;
		}
		public void commitInvalidMesh()
		{
			if (mIsMeshInvalid)
			{
				mIsMeshInvalid = false;
				updateInfo();
				// SetAllDirty asks the UGUI graphic to rebuild, which calls OnPopulateMesh with
				// the new corners.
				SetAllDirty();
			}
		}
		/// <summary>
		/// False inside the inner widget, so the window lets clicks through while the rest of the
		/// mask takes them; with no inner widget the whole mask takes them.
		/// </summary>
		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
		{
			return null == mInnerWidget || !RectTransformUtility.RectangleContainsScreenPoint(mInnerWidget, sp, eventCamera);
		}
		public void reset()
		{
			// Clears only the cached geometry and the flag; widget references and colour are kept.
			mIsMeshInvalid = false;
			mOuterCenter = Vector2.zero;
			mOuterSize = Vector2.zero;
			mInnerCenter = Vector2.zero;
			mInnerSize = Vector2.zero;
			mOuterLeftBottomPoint = Vector2.zero;
			mOuterRightTopPoint = Vector2.zero;
			mInnerLeftBottomPoint = Vector2.zero;
			mInnerRightTopPoint = Vector2.zero;
		}
		public void updateInfo()
		{
			if (null != mInnerWidget && null != mOuterWidget)
			{
				mOuterCenter = mOuterWidget.anchoredPosition;
				mOuterSize = mOuterWidget.sizeDelta;
				// Outer bounds relative to the outer widget's own pivot: a 200 x 100 rect with
				// pivot (0.5, 0.5) gives (-100, -50) to (100, 50); pivot (0, 0) gives (0, 0) to
				// (200, 100).
				var outerSideScope = new Vector4(-mOuterWidget.pivot.x*mOuterWidget.rect.width, -mOuterWidget.pivot.y*mOuterWidget.rect.height
					, (1-mOuterWidget.pivot.x) * mOuterWidget.rect.width, (1 - mOuterWidget.pivot.y) * mOuterWidget.rect.height);

				// The inner point comes from UtilApi.convUIPosFromOneToOtherLocal with the UGUI
				// camera and is used in the same frame as the outer bounds above.
				mInnerCenter = UtilApi.convUIPosFromOneToOtherLocal(mInnerWidget, mOuterWidget, Ctx.mInstance.mCamSys.getUGuiCamera());
				mInnerSize = mInnerWidget.sizeDelta;
				// The inner rect laid around its pivot's point: point (10, 20), rect 100 x 50 and
				// pivot (0.5, 0.5) give (-40, -5) to (60, 45); pivot (0, 0) gives (10, 20) to (110, 70).
				var innerSideScope = new Vector4(mInnerCenter.x - mInnerWidget.pivot.x * mInnerWidget.rect.width, mInnerCenter.y - mInnerWidget.pivot.y * mInnerWidget.rect.height, 
					mInnerCenter.x + (1 - mInnerWidget.pivot.x) * mInnerWidget.rect.width,  mInnerCenter.y + (1 - mInnerWidget.pivot.y) * mInnerWidget.rect.height);

				mOuterLeftBottomPoint.x = outerSideScope.x; mOuterLeftBottomPoint.y = outerSideScope.y;
				mOuterRightTopPoint.x = outerSideScope.z; mOuterRightTopPoint.y = outerSideScope.w;
				mInnerLeftBottomPoint.x = innerSideScope.x; mInnerLeftBottomPoint.y = innerSideScope.y;
				mInnerRightTopPoint.x = innerSideScope.z; mInnerRightTopPoint.y = innerSideScope.w;
			}
			else
			{
				reset();
			}
		}
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			// Vertices 0-3 are the outer corners and 4-7 the inner ones, each set running
			// left-bottom, left-top, right-top, right-bottom.
			vh.Clear();
			UIVertex v = UIVertex.simpleVert;
			// vert 0
			v.position = new Vector2(mOuterLeftBottomPoint.x, mOuterLeftBottomPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 1
			v.position = new Vector2(mOuterLeftBottomPoint.x, mOuterRightTopPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 2
			v.position = new Vector2(mOuterRightTopPoint.x, mOuterRightTopPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 3
			v.position = new Vector2(mOuterRightTopPoint.x, mOuterLeftBottomPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);


			// vert 4
			v.position = new Vector2(mInnerLeftBottomPoint.x, mInnerLeftBottomPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 5
			v.position = new Vector2(mInnerLeftBottomPoint.x, mInnerRightTopPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 6
			v.position = new Vector2(mInnerRightTopPoint.x, mInnerRightTopPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);
			// vert 7
			v.position = new Vector2(mInnerRightTopPoint.x, mInnerLeftBottomPoint.y);
			v.color = mVertexColor;
			vh.AddVert(v);


			// Each pair of triangles joins one outer edge to the matching inner edge, giving left,
			// top, right and bottom strips; no triangle spans only 4-7, so the inner rectangle
			// stays empty.
			vh.AddTriangle(0, 4, 5);
			vh.AddTriangle(0, 5, 1);

			vh.AddTriangle(1, 5, 6);
			vh.AddTriangle(1, 6, 2);

			vh.AddTriangle(2, 6, 7);
			vh.AddTriangle(2, 7, 3);

			vh.AddTriangle(3, 7, 4);
			vh.AddTriangle(3, 4, 0);
		}
	}
}
