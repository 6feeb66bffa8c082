/*
 * Converts objects to BinaryFormatter bytes and back through in-memory streams; types that are not
 * serializable make Serialize throw.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace AlleNex.DAL
{
	public class Serialize
	{
		public static byte[] BinSerializeObject(object obj)
		{
			MemoryStream ms=new MemoryStream();
			new BinaryFormatter().Serialize(ms,obj);
			return ms.ToArray();
		}

		public static object BinDeserializeObject(byte[] bytes)
		{
			return new BinaryFormatter().Deserialize(new MemoryStream(bytes));
		}
	}
}
