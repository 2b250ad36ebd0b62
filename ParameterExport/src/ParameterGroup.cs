/*
 * Models a tree of named, id-tagged groups, each holding its own parameters and child groups;
 * FindChildGroupById searches it depth-first, a group before its children in insertion order, and
 * SortParameterList reorders only this group's own parameters.
 */
using System.Collections.Generic;

namespace ParameterExport
{
    /**
	 * Diese Klasse bildet eine Parametergruppe mit ihren Parametern und Kindgruppen ab.
	 */
    public class ParameterGroup {

        private string _name;
        private string _id;
        private List<Parameter> _parameterList = new List<Parameter>();
        private List<ParameterGroup> _childGroups = new List<ParameterGroup>();

		public List<Parameter> ParameterList {
			get { return _parameterList; }
			set { _parameterList = value; }
		}
		
		public List<ParameterGroup> ChildGroups
		{
		    get { return _childGroups; }
		}

		public string Name
		{
		    get { return _name; }
		    set { _name = value; }
		}

		public string Id
		{
		    get { return _id; }
		    set { _id = value; }
		}

		public ParameterGroup(string name, string id) 
		{
		    this._name = name;
		    this._id = id;
		}

		public void AddParameter(Parameter parameter) {
		    _parameterList.Add(parameter);
		}
		
		public void AddChildGroup(ParameterGroup group) {
		    _childGroups.Add(group);
		}
		
		public ParameterGroup FindChildGroupById(string id) 
		{
		    // Checking the group itself first lets a search from the root return the root; Id must
		    // not be null here.
		    if (this.Id.Equals(id)) 
		    {
		        return this;
		    }

		    foreach (ParameterGroup parameterGroup in ChildGroups)
		    {
		        ParameterGroup childById = parameterGroup.FindChildGroupById(id);
		        if (childById != null)
		        {
		            return childById;
		        }
		    }
		    
		    // Reached only when no group in this subtree has the id.
		    return null;
		}
		
	    private static int CompareByName(Parameter param1, Parameter param2) {
	        return param1.Name.CompareTo(param2.Name);
	    }
	    
	    public void SortParameterList() {
	        // List.Sort is not stable, so parameters with equal names may change order.
	        _parameterList.Sort(CompareByName);
	    }
				
	}
		
}
