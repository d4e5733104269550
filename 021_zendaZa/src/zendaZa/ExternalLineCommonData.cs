/*
 * Keeps a snapshot of a project line's vertices, name and GUID that stays in stored data even if
 * the line is gone. TryUpdate copies the live line's vertices and name again only when AutoUpdate
 * is on and the GUID still resolves. Otherwise the snapshot stays unchanged. Vertices hands out
 * deep copies, so callers cannot change the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using static solvino.zalroRia.BMMacros.BmMacroLine;
using caltaBex;
using caldero;
using fennoNor.Extensions.Generic;

namespace zendaZa
{
	public sealed class ExternalLineCommonData : IExternalLine, SerializationInterface
	{
		private readonly List<Point> _currentVertices;
		[DisplayName("Linien ID")]
		public Guid LineGuid { get; private set; }
		[DisplayName("Name")]
		public string Name { get; private set; }
		[DisplayName("Quelle")]
		public string Source => "EOS-Spezifisch";
		/// <summary>
		/// Looks the line up by GUID on every read.
		/// </summary>
		[DisplayName("Linie noch vorhanden")]
		public bool CanUpdate => GetLine() != null;
		[DisplayName("Punktanzahl")]
		public Int32 VertexCount => _currentVertices.Count;
		[DisplayName("Automatisch Aktualisieren")]
		public Boolean AutoUpdate { get; set; }
		[Browsable(false)]
		public IReadOnlyList<Point> Vertices => _currentVertices.Select(p => p.DeepCopy()).AsReadOnly();

		private ExternalLineCommonData()
		{
			_currentVertices = new List<Point>();
			AutoUpdate = true;
		}

		public ExternalLineCommonData(CommonDataNamedLine line) : this()
		{
			_currentVertices.AddRange(line.VertexList.Select((CommonDataLineVertex v) => new Point(v)));
			Name = line.Name;
			LineGuid = line.GetID().GetGUID();
		}
		private CommonDataNamedLine GetLine()
		{
			return projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByGuid(LineGuid);
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				cb.AddGenericObjectList(_currentVertices);
				Name = cb.AddString(Name);
				LineGuid = cb.AddGUID(LineGuid);
				AutoUpdate = cb.AddBool(AutoUpdate);
			}
		}
		public Boolean TryUpdate()
		{
			// Returns false without touching the snapshot when auto update is off or the line no
			// longer exists.
			if (!AutoUpdate)
			{
				return false;
			}
			var line = GetLine();
			if (line == null)
			{
				return false;
			}
			_currentVertices.Clear();
			_currentVertices.AddRange(line.VertexList.Select(v => new Point(v)));
			Name = line.Name;
			return true;
		}

		/// <summary>
		/// Example: a line named Wall with 4 vertices shows as "Wall (4 Punkte)".
		/// </summary>
		public override string ToString() => $"{Name} ({VertexCount} Punkte)";
	}
}
