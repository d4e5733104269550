/*
 * Point-cloud link that adds a file name and a numeric ID, both written through caldero's
 * versioned serialization callback.
 */
namespace renreTra.DataStructures
{
    public class SinglePointCloudLinkFile : SinglePointCloudLinkBase, caldero.SerializationInterface
    {
        private int id;
        private string filename = string.Empty;

        public SinglePointCloudLinkFile()
        {
        }

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        public int PointCloudID
        {
            get { return id; }
            set { id = value; }
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 1 data has only the file name, so id keeps its current value, zero for a new
            // object.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref this.filename);
                cb.AddInt(ref this.id);
            }
			else if (cb.SerializationVersion == 1)
			{
				cb.AddString(ref this.filename);
			}

			// The base class's linked flag is handled after this class's fields.
			base.DefineSerializationData(cb);
        }

		public override int GetPointCloudID()
		{
			return this.id;
		}

		public override void SetPointCloudID(int id)
		{
			this.id = id;
		}
	}
}
