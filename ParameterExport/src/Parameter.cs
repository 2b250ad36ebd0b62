namespace ParameterExport
{
    /**
	 * Diese Klasse bildet einen Parameter mit seinem Wert und seiner Einheit für den Export ab.
	 */
    public class Parameter {

        private string _name;
        private string _wert;
        private string _unit;

		public string Name
		{
		    get { return _name; }
		    set { _name = value; }
		}

		/**
		 * Der Wert als Text, wie er angezeigt wird
		 */
		public string Wert
		{
		    get { return _wert; }
		    set { _wert = value; }
		}

		/**
		 * Die Einheit als Text; leer, wenn der Parameter keine Einheit hat
		 */
		public string Unit
		{
		    get { return _unit; }
		    set { _unit = value; }
		}

		public Parameter(string name, string wert, string unit)
		{
		    this._name = name;
		    this._wert = wert;
		    this._unit = unit;
		}
	}
}
