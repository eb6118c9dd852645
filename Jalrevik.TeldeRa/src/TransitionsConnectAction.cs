using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using TeldeRa.Parser;

namespace Jalrevik.TeldeRa
{
	/// <summary>
	/// This class declares a ConnectAction for the domain 
	/// relationship 'Transitions'.
	/// </summary>
	/// 
	/// <remarks>
	/// This class represents a mechanism for the end-user to 
	/// create a link instance on the diagram that will be 
	/// represented by this domain relationship in the underlying model.
	/// </remarks>
	internal class TransitionsConnectAction : ConnectAction
	{
		/// <summary>
		/// Built on first call and reused, so every query returns the same single transition type.
		/// </summary>
		private ConnectionType[] connectionTypes;
		public TransitionsConnectAction(Diagram diagram)
			: base(diagram, true){}


        public override Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
        {
            // Only checks before a drag starts; once a source shape is hit, the base cursor logic
            // takes over.
            if (MouseDownHitShape == null && currentCursor != Cursors.No)
            {
                DiagramHitTestInfo hitInfo = new DiagramHitTestInfo(diagramClientView);
                Diagram.DoHitTest(mousePosition, hitInfo);

                // HitDiagramItem.Shape is used as the source; over empty diagram space this is the
                // diagram itself, so the diagram must be refused by CanAcceptSource to show the No
                // cursor.
                ShapeElement shapeElement = hitInfo.HitDiagramItem.Shape;
                // Index 0 is always the only type, as GetConnectionTypes returns a one-element
                // array.
                ConnectionType edgeConnectType = GetConnectionTypes(shapeElement, null)[0];
                // The warning text is required by the ref signature but not shown to the user
                // here.
                string connectionErrorMessage = string.Empty;
                if (edgeConnectType.CanCreateConnection(shapeElement, null, ref connectionErrorMessage))
                {
                    return base.GetCursor(currentCursor, diagramClientView, mousePosition);
                }
                else
                {
                    return Cursors.No;
                }
            }
            return base.GetCursor(currentCursor, diagramClientView, mousePosition);
        }

        /// <summary>
        /// Retrieves the connection types available for the given pair of shapes.
        /// </summary>
        /// <param name="sourceShapeElement">The ShapeElement corresponding to the source of the connection. Will be null if the ConnectAction has just been selected.</param>
        /// <param name="targetShapeElement">The ShapeElement corresponding to the target of the connection. Will be null if the ConnectAction has just been selected and if the user is not currently dragging the mouse over a Shape.</param>
        /// <returns>An array of ConnectionType objects.</returns>
        protected override ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
        {
            return connectionTypes ?? (connectionTypes = new ConnectionType[]
                                                {                                                      
                                                    new TransitionsConnectionType()
                                                });
        }

        /// <summary>
        /// This class provides the implementation for the methods declared by 
        /// ConnectionType that must be defined for each pair of domain class
        /// types associated with this relationship on a diagram.
        /// </summary>
        private class TransitionsConnectionTypeBase : ConnectionType
		{
			 protected TransitionsConnectionTypeBase()
			{
			}

			/// <summary>
			/// Wrapper methods calling CanCreateConnection() on the source/target shapes, ignoring shapes that are pass-throughs.
			/// </summary>
			static private ShapeElement RemovePassThroughShapes(ShapeElement shape)
			{
				// A connection drawn onto a compartment is attached to the shape that owns it.
				if (shape is Compartment)
					return shape.ParentShape; // Compartments are pass-through shapes

				SwimlaneShape swimlane = shape as SwimlaneShape;
				// A swimlane counts as pass-through only when it forwards drag-drop to its parent;
				// otherwise it is a valid end itself.
				if (swimlane != null && swimlane.ForwardDragDropToParent)
					return shape.ParentShape;

				return shape;
			}

			public override bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
			{
				if (sourceShapeElement == null)
					throw new ArgumentNullException("sourceShapeElement");

				sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				// Falls back to the shape itself when it has no model element, so the Transitions
				// checks always get a non-null element.
				ModelElement fromElement = sourceShapeElement.ModelElement ?? sourceShapeElement;
				// A null target means only the source is being tested, as while the cursor hovers
				// before a drag.
				if (targetShapeElement == null)
					return Transitions.CanAcceptSource(fromElement);

				targetShapeElement = RemovePassThroughShapes(targetShapeElement);
				ModelElement toElement = targetShapeElement.ModelElement ?? targetShapeElement;
				return Transitions.CanAcceptSourceAndTarget(fromElement, toElement);
			}
			public override bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
			{
				// This method is not required to do work for this ConnectionType.
				return true;
			}
			/// <summary>
			/// Pass-through shapes are removed here as in CanCreateConnection, so a created link
			/// joins the same elements that were approved.
			/// </summary>
			public override void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs)
			{
				if (sourceShapeElement == null)
					throw new ArgumentNullException("sourceShapeElement");
				if (targetShapeElement == null)
					throw new ArgumentNullException("targetShapeElement");

    			sourceShapeElement = RemovePassThroughShapes(sourceShapeElement);
				targetShapeElement = RemovePassThroughShapes(targetShapeElement);

				ModelElement fromElement = sourceShapeElement.ModelElement ?? sourceShapeElement;
				ModelElement toElement = targetShapeElement.ModelElement ?? targetShapeElement;
				Transitions.Connect(fromElement, toElement);
			}
		}
        private class TransitionsConnectionType : TransitionsConnectionTypeBase
		{
			public TransitionsConnectionType(){}
		}
	}
}
