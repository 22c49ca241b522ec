// Stand-in for DevExpress XtraReports: a report holds a data binding, bands and parameters, and
// LoadLayout reads a plain XML of this stand-in's own:
// <Layout><Band Type="DetailBand" Name="Detail"/><Parameter Name="p" Value="v"/></Layout>
namespace DevExpress.XtraReports.UI {
	using System.Collections.Generic;
	using System.IO;
	using System.Xml.Linq;

	using DevExpress.XtraReports.Parameters;

	public class Band {
		public string Name { get; set; }
	}

	public class DetailBand : Band {
	}

	public class XtraReport {
		public object DataSource { get; set; }
		public string DataMember { get; set; } = string.Empty;
		public List<Band> Bands { get; } = new List<Band>();
		public ParameterCollection Parameters { get; } = new ParameterCollection();

		public void LoadLayout(Stream stream) {
			XElement layout = XElement.Load(stream);
			Bands.Clear();
			foreach(XElement e in layout.Elements("Band")) {
				Band band = (string)e.Attribute("Type") == "DetailBand" ? new DetailBand() : new Band();
				band.Name = (string)e.Attribute("Name");
				Bands.Add(band);
			}
			Parameters.Clear();
			// This stub restores every parameter value as a string, unlike DevExpress, whose
			// Parameter has a Type and loads typed values.
			foreach(XElement e in layout.Elements("Parameter"))
				Parameters.Add(new Parameter { Name = (string)e.Attribute("Name"), Value = (string)e.Attribute("Value") });
			DataSource = null;
			DataMember = string.Empty;
		}
	}
}

namespace DevExpress.XtraReports.Parameters {
	using System.Collections.Generic;

	public class Parameter {
		public string Name { get; set; }
		public object Value { get; set; }
	}

	public class ParameterCollection : List<Parameter> {
		public Parameter this[string name] {
			get { return Find(p => p.Name == name); }
		}
	}
}
