/*
 * Flags whether an instance has plot and holds its story steps.
 */
using System.Collections.Generic;

public class InstanceOpenPlotData
{
	public InstanceOpenPlotData ()
	{
	}
	
	public int hasPlot{ get; set;}
	
	public List<StoryItem> plot {get;set;}
}
