/*
 * A named output topic with a number and a list of elements. ToString returns its name.
 */
using System.Collections;
using System.Windows.Forms;


namespace BranoRia
{
public class TOutputTopic : C_Output_Item
{
	public string name;
	public int NrOutput;
	public ArrayList ListEl = new ArrayList();

	public TOutputTopic(int Nr, string name)
	{
		NrOutput=Nr;
		this.name=name;
	}

	public override int getNrOutput() { return NrOutput; }

	public override string ToString()
	{
		return name;
	}
}

} // NameSpace
