using System;
using System.Collections;
using System.IO;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// An STL read/write object that supports reading and writing of colors in different encoding schemes.
    /// Additionally, the program will tell the user of the number of degenerate triangles, or triangles that were
    /// read in but could not be created. Additionally, this program checks if the binary STL does not have an
    /// accurate normal vector. If the vertex order is such that the left-hand rule computer normal is
    /// opposite of the given normal, the program will have a Boolean value that is true.
    /// </summary>
    public class BinarySTL
    {
        #region Constructors
        /// <summary> Constructor </summary>
        public BinarySTL()
        {
        }
        #endregion
        #region Fields

        /// <summary> Whether or not the current STL has color </summary>
        public bool HasColors = false;

        /// <summary> Whether or not the current STL has some points with negative x, y, or z-coordinates</summary>
        public bool HasNegativeCoordinates = false;

        /// <summary> Whether or not the current STL has an inconsistent normal vector </summary>
        public bool HasInconsitentNormals = false;

        /// <summary> The number of degenerate triangles the program ignored on reading the BinarySTL file</summary>
        public int NumberOfDegenerateTriangles = 0;
        #endregion


        #region Properties
        /// <summary> List of facets </summary>
        public System.Collections.Generic.List<Triangle> Triangles = new System.Collections.Generic.List<Triangle>();
        
        /// <summary> List of color for each facet </summary>
        public System.Collections.Generic.List<STLColor> Colors = new System.Collections.Generic.List<STLColor>();

        /// <summary> The color encoding method </summary>
        public ColorEncoding ColorEncodingMethod = ColorEncoding.BGR;

        /// <summary> Number of triangles written by write method </summary>
        public int NumberOfTrianglesWritten = 0;
        /// <summary> Number of triangles read by read method </summary>
        public int NumberOfTrianglesRead = 0;
        #endregion

        #region Methods
        #region Read and Write

        /// <summary>Read an STL file from disk </summary>
        /// <param name="fileName">The file path to read</param>
        public void Read(string fileName)
        {
            // Read appends to Triangles and Colors and never clears the flags or counts, so
            // reading a second file into the same object adds to the first.
            using (BinaryReader reader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read)))
            {
                // Read the header
                HeaderRecord header = new HeaderRecord(Array.ConvertAll(reader.ReadBytes(80), b => (char)b));

                // Check for color
                if (header.Text.ToUpper().Contains("COLOR"))
                {
                    // The header match ignores case; HasColors is also set later by any nonzero
                    // facet attribute.
                    HasColors = true;
                }

                // Get the number of triangles
                UInt32 numberOfTriangles = reader.ReadUInt32();

                // Iterate the triangles, looking through the end of the file
                bool EndOfFile = true;
                // The loop runs while EndOfFile is true, and that only turns false when a read
                // throws. The facet count from the header does not bound it, and a partial final
                // record is dropped.
                while (EndOfFile)
                {
                    //Check for another triangle
                    try
                    {
                        //Get the normal record
                        float normalRecordx = reader.ReadSingle();
                        // Each facet record is 50 bytes: 12 little-endian floats (normal, then
                        // three vertices) of 4 bytes each plus a 2-byte attribute, 12 × 4 + 2 =
                        // 50.
                        float normalRecordy = reader.ReadSingle();
                        float normalRecordz = reader.ReadSingle();

                        //Get the vertices
                        float vertex1x = reader.ReadSingle();
                        float vertex1y = reader.ReadSingle();
                        float vertex1z = reader.ReadSingle();
                        float vertex2x = reader.ReadSingle();
                        float vertex2y = reader.ReadSingle();
                        float vertex2z = reader.ReadSingle();
                        float vertex3x = reader.ReadSingle();
                        float vertex3y = reader.ReadSingle();
                        float vertex3z = reader.ReadSingle();

                        //Get the two byte attribute
                        ushort colorAttribute = reader.ReadUInt16();
                        // If there is color, set the HasColors flag true
                        if (colorAttribute != 0)
                        {
                            // All-zero attributes alone never set HasColors.
                            HasColors = true;
                        }
                        //Create the triangle
                        try
                        {
                            Vector3d STLnormal = new Vector3d(normalRecordx, normalRecordy, normalRecordz);
                            // If the Triangle constructor throws, the facet is counted in
                            // NumberOfDegenerateTriangles and adds nothing to Triangles or Colors.
                            Triangle t = new Triangle(new Point(vertex1x, vertex1y, vertex1z), new Point(vertex2x, vertex2y, vertex2z), new Point(vertex3x, vertex3y, vertex3z),false);

                            //Check for negative coordinates
                            if (TestNegativeCoordinates(t))
                            {
                                HasNegativeCoordinates = true;
                            }
                            //Check for inconsistent normals
                            if (TestInconsistentNormal(t,STLnormal))
                            {
                                HasInconsitentNormals = true;
                            }
                            Triangles.Add(t);
                            // Added in the same step as the triangle so index i of Colors and
                            // Triangles refers to the same facet; Write relies on that. The
                            // attribute is decoded with the ColorEncodingMethod in effect when
                            // Read runs.
                            Colors.Add(new STLColor(colorAttribute, ColorEncodingMethod));
                            NumberOfTrianglesRead++;
                        }
                        catch
                        {
                            NumberOfDegenerateTriangles++;
                        }
                    }
                    catch
                    {
                        // Any exception here ends reading, not only end of stream.
                        EndOfFile = false;
                    }
                }
                //Close the file
                reader.Close();
            }
            
        }

        /// <summary> Write an STL file to disk </summary>
        /// <param name="fileName">The file path to write</param>
        public void Write(string fileName)
        {
            //Create the header
            HeaderRecord header = new HeaderRecord("File Written By Sellevik MDD Library Version 3.5".PadRight(80));

            //Get the number of facets (and thus triangles)
            uint numberOfTriangles = (uint)Triangles.Count;
            // Facets with no matching entry in Colors are written with a default STLColor.
            uint numberOfColors = (uint) Colors.Count;

            // Start the file
            using (BinaryWriter writer = new BinaryWriter(File.Open(fileName, FileMode.Create)))
            {
                //Write the header
                writer.Write(header.Characters);

                //Write the number of triangles
                writer.Write(numberOfTriangles);

                //Iterate the triangle list
                for (int i = 0; i < Triangles.Count; i++)
                {
                    // The normal written is recomputed from the vertex order and normalized, not
                    // taken from any value read. A facet that throws is counted in
                    // NumberOfDegenerateTriangles, the same counter Read uses.
                    try
                    {
                        //Get the triangle
                        Triangle triangle = Triangles[i];

                        //Get the normal vector
                        Vector3d normal = triangle.NormalVector.Normalize();

                        //Write the normal
                        writer.Write((float)normal.X);
                        writer.Write((float)normal.Y);
                        writer.Write((float)normal.Z);

                        //Write the vertices
                        writer.Write((float)triangle.Vertex1.X);
                        writer.Write((float)triangle.Vertex1.Y);
                        writer.Write((float)triangle.Vertex1.Z);
                        writer.Write((float)triangle.Vertex2.X);
                        writer.Write((float)triangle.Vertex2.Y);
                        writer.Write((float)triangle.Vertex2.Z);
                        writer.Write((float)triangle.Vertex3.X);
                        writer.Write((float)triangle.Vertex3.Y);
                        writer.Write((float)triangle.Vertex3.Z);

                        //Write the two-byte attribute color
                        if (numberOfColors > i)
                        {
                            // Low byte first, the same order ReadUInt16 expects.
                            byte[] colorBytes = Colors[i].ToBytes(ColorEncodingMethod);
                            writer.Write(colorBytes[0]);
                            writer.Write(colorBytes[1]);
                        }
                        else
                        {
                            // A default STLColor is black with IsValid true: attribute 0x8000
                            // in RGB and 0x0000 in BGR.
                            byte[] colorBytes = new STLColor().ToBytes(ColorEncodingMethod);
                            writer.Write(colorBytes[0]);
                            writer.Write(colorBytes[1]);
                        }

                        // Counts only facets whose whole record completed.
                        NumberOfTrianglesWritten++;
                    }
                    catch
                    {
                        NumberOfDegenerateTriangles++;
                    }
                }

                //Close the file
                writer.Close();
            }
        }
        #endregion
        //Internal helper methods

        /// <summary> Check to see if a triangle has negative coordinates </summary>
        /// <param name="t">The triangle to check</param>
        /// <returns>If the triangle has negative coordinates</returns>
        private bool TestNegativeCoordinates(Triangle t)
        {
            //Check all 3 points
            if (t.Vertex1.X < 0 || t.Vertex1.Y < 0 || t.Vertex1.Z < 0)
            {
                // A single negative coordinate on any vertex is enough; zero does not count.
                return true;
            }
            if (t.Vertex2.X < 0 || t.Vertex2.Y < 0 || t.Vertex2.Z < 0)
            {
                return true;
            }
            if (t.Vertex3.X < 0 || t.Vertex3.Y < 0 || t.Vertex3.Z < 0)
            {
                return true;
            }
            return false;
        }
        /// <summary> Check to see if a triangle is has inconsistent Normals </summary>
        /// <param name="t">The triangle to check</param>
        /// <param name="STLnormal">The 3-vector that is the given normal vector</param>
        /// <returns>If the normal vector is inconsistent </returns>
        private bool TestInconsistentNormal(Triangle t,Vector3d STLnormal)
        {
            //Reduce tolerance
            try
            {
                // Every path below calls Global.ResumeEpsilon, including the catch, so each
                // SuspendEpsilon stays matched.
                Global.SuspendEpsilon(0.000001,0.000001);
                // Both vectors are normalized first, so only direction is compared; a given normal
                // opposite to the one from vertex order counts as inconsistent.
                if (t.NormalVector.Normalize() == STLnormal.Normalize())
                {
                    Global.ResumeEpsilon();
                    return false;
                }
                else
                {
                    Global.ResumeEpsilon();
                    return true;
                }
            }
            catch
            {
                // If computing or normalizing either vector throws, the facet is reported as
                // inconsistent.
                Global.ResumeEpsilon();
                return true;
            }
        }
        #region Internal Classes/Enums

        /// <summary> Class used to represent the header record </summary>
        internal class HeaderRecord
        {
            /// <summary> The record converted to string</summary>
            internal string Text = "";
            /// <summary> Array of 80 chars, which is how the record is physically written to disk </summary>
            internal char[] Characters = new char[80];

            // Constructors
            /// <summary> Construct from char array input </summary>
            /// <param name="characters">Array of 80 characters</param>
            internal HeaderRecord(char[] characters)
            {
                // The binary header is exactly 80 characters; anything else is rejected.
                if (characters.Length != 80)
                {
                    throw new ArgumentException("HEADER_LENGTH_WRONG");
                }
                Characters = characters;
                for (int i = 0; i < 80; i++)
                {
                    // Text keeps all 80 characters, padding included, so the COLOR search in Read
                    // covers the whole header.
                    Text = Text + characters[i].ToString();
                }
            }

            /// <summary> Construct from string input </summary>
            /// <param name="text">Text string must have exactly 80 characters - no more, no less!</param>
            internal HeaderRecord(string text)
            {
                char[] chars = text.ToCharArray();
                // Length is counted in characters, which is why Write pads its text with
                // PadRight(80).
                if (chars.Length != 80)
                {
                    throw new ArgumentException("HEADER_LENGTH_WRONG");
                }
                Text = text;
                Characters = chars;
            }
        }

        /// <summary> Class used to encode color in BinarySTL </summary>
        /// <remarks>Alpha is not used in the SDS3 STL format</remarks>
        public class STLColor
        {
            /// <summary> Red value </summary>
            public byte R;
            /// <summary> Green value </summary>
            public byte G;
            /// <summary> Blue value </summary>
            public byte B;
            /// <summary> Alpha (Transparency) value </summary>
            public byte A = 255;

            /// <summary> Is the color valid </summary>
            public bool IsValid = true;

            /// <summary> Default Constructor</summary>
            public STLColor()
            {
            }
            /// <summary> Constructor </summary>
            /// <param name="R">Red value</param>
            /// <param name="G">Green value</param>
            /// <param name="B">Blue value</param>
            public STLColor(byte R, byte G, byte B)
            {
                this.R = R;
                this.G = G;
                this.B = B;
            }

            /// <summary> Constructor </summary>
            /// <param name="colorAttribute">The ushort attribute</param>
            /// <param name="colorEncodingMethod">The color encoding (RGB or BGR)</param>
            public STLColor(ushort colorAttribute, ColorEncoding colorEncodingMethod)
            {
                //Create the bits
                BitArray bits = new BitArray(new Int32[] { colorAttribute });
                //Get blue or red
                BitArray b0 = new BitArray(new bool[] { bits[0], bits[1], bits[2], bits[3], bits[4], false, false, false });
                // The attribute holds three 5-bit channels in bits 0–4, 5–9 and 10–14 plus a flag
                // in bit 15. Channel values stay 0–31 and are not scaled to 0–255.
                BitArray g = new BitArray(new bool[] { bits[5], bits[6], bits[7], bits[8], bits[9], false, false, false });
                BitArray b1 = new BitArray(new bool[] { bits[10], bits[11], bits[12], bits[13], bits[14], false, false, false });
                BitArray base_ = new BitArray(new bool[] { bits[15] });

                // One byte is reused for each channel; the top three bits are always false, so
                // each value is at most 31. Attribute 0x001F gives 31 in the channel taken from
                // bits 0–4.
                byte[] bytes = new byte[1];
                switch (colorEncodingMethod)
                {
                    //Depending on encoding
                    case ColorEncoding.RGB:
                        // In RGB, bits 0–4 are red and bit 15 set means IsValid.
                        b0.CopyTo(bytes, 0);
                        R = bytes[0];

                        g.CopyTo(bytes, 0);
                        G = bytes[0];

                        b1.CopyTo(bytes, 0);
                        B = bytes[0];

                        IsValid = base_[0];
                        break;

                    case ColorEncoding.BGR:
                        // In BGR, bits 10–14 are red, bits 0–4 are blue, and bit 15 clear means
                        // IsValid.
                        b1.CopyTo(bytes, 0);
                        R = bytes[0];

                        g.CopyTo(bytes, 0);
                        G = bytes[0];

                        b0.CopyTo(bytes, 0);
                        B = bytes[0];

                        IsValid = !base_[0];

                        break;
                    default:
                        break;
                }
            }

            /// <summary> Convert an STLColor to a byte array </summary>
            /// <param name="colorEncodingMethod">The color encoding scheme to use</param>
            /// <returns></returns>
            public byte[] ToBytes(ColorEncoding colorEncodingMethod)
            {
                //Create the bits
                BitArray red = new BitArray(new byte[] { this.R });
                // Only the low 5 bits of each channel are written: 255 is written as 31 and 32 as
                // 0.
                BitArray green = new BitArray(new byte[] { this.G });
                BitArray blue = new BitArray(new byte[] { this.B });

                BitArray c = null;
                switch (colorEncodingMethod)
                {
                    case ColorEncoding.RGB:
                        c = new BitArray(new bool[]{red[0], red[1], red[2], red[3], red[4],
                                           green[0], green[1], green[2], green[3], green[4],
                                           blue[0], blue[1], blue[2], blue[3], blue[4], IsValid});
                        break;

                    case ColorEncoding.BGR:
                        // Blue goes in bits 0–4 and red in bits 10–14. In BGR, bit 15 is
                        // written clear for a valid color.
                        c = new BitArray(new bool[] { blue[0], blue[1], blue[2], blue[3], blue[4],
                                           green[0], green[1], green[2], green[3], green[4],
                                           red[0], red[1], red[2], red[3], red[4], !IsValid });
                        break;
                }

                //write the 16 bits to two bytes
                byte[] bytes = new byte[2];
                // Bits 0–7 fill bytes[0] and bits 8–15 fill bytes[1]. BGR with B = 31, G = R = 0
                // and IsValid true gives { 0x1F, 0x00 }.
                c.CopyTo(bytes, 0);

                return bytes;
            }

            /// <summary> Override ToString </summary>
            /// <returns>Red, green, blue, and alpha values</returns>
            public override string ToString()
            {
                return("R = " + R.ToString() +
                    ", G = " + G.ToString() +
                    ", B = " + B.ToString() +
                    ", A = " + A.ToString() +
                    ", V = " + IsValid.ToString());
            }
        }

        /// <summary>Enum for RGB or BGR</summary>
        public enum ColorEncoding
        {
            /// <summary>Colors stored as RGB</summary>
            RGB = 0,
            /// <summary>Colors stored as BGR</summary>
            BGR = 1
        }
        #endregion
        #endregion
    }
}
