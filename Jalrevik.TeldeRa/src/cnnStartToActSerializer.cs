/*
 * Reads and writes cnnStartToAct links as XML, inheriting all behaviour from its base unchanged.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Jalrevik.TeldeRa
{
	public class cnnStartToActSerializer : cnnStartToActSerializerBase
	{ 
	}
}
