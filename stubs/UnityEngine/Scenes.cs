// Stand-in for the Unity engine's scenes and files: no scene files exist, loading a scene makes it
// the active one; screenshots are blank PNGs of the screen's size; WWW reads local files.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static string active = "";
		static List<AsyncOperation> loading = new List<AsyncOperation>();

		public static Scene GetActiveScene()
		{
			return new Scene { name = active };
		}

		public static void LoadScene(string sceneName)
		{
			// The active scene's name changes at once and no object is unloaded, unlike Unity,
			// which finishes the load on the next frame and destroys the current scene's objects.
			active = sceneName;
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			AsyncOperation operation = new AsyncOperation { sceneName = sceneName };
			loading.Add(operation);
			return operation;
		}

		/// <summary>Progress climbs to 0.9 over frames, then the scene waits for activation.</summary>
		internal static void Advance()
		{
			foreach (AsyncOperation operation in loading.ToArray())
				if (operation.progress < 0.9f)
					operation.progress = operation.progress + 0.3f < 0.9f ? operation.progress + 0.3f : 0.9f;
				else if (operation.allowSceneActivation)
				{
					operation.progress = 1;
					operation.isDone = true;
					active = operation.sceneName;
					loading.Remove(operation);
				}
		}

		internal static void Reset()
		{
			active = "";
			loading.Clear();
		}
	}
}

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation = true;
	}

	public enum RuntimePlatform
	{
		LinuxEditor,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName; }
		}

		/// <summary>A blank PNG of the screen's size; a bare name goes to the working folder.</summary>
		public static void CaptureScreenshot(string filename)
		{
			int width = Screen.width, height = Screen.height;
			byte[] rows = new byte[(width * 3 + 1) * height];
			MemoryStream packed = new MemoryStream();
			using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Fastest, true))
				z.Write(rows, 0, rows.Length);
			byte[] header = new byte[13];
			BigEndian(header, 0, width);
			BigEndian(header, 4, height);
			header[8] = 8;
			header[9] = 2;
			using (FileStream file = File.Create(filename))
			{
				file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				Chunk(file, "IHDR", header);
				Chunk(file, "IDAT", packed.ToArray());
				Chunk(file, "IEND", new byte[0]);
			}
		}

		static void Chunk(Stream file, string type, byte[] data)
		{
			byte[] chunk = new byte[data.Length + 12];
			BigEndian(chunk, 0, data.Length);
			for (int i = 0; i < 4; i++)
				chunk[4 + i] = (byte)type[i];
			data.CopyTo(chunk, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < chunk.Length - 4; i++)
			{
				crc ^= chunk[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			BigEndian(chunk, chunk.Length - 4, (int)~crc);
			file.Write(chunk);
		}

		internal static void BigEndian(byte[] bytes, int at, int value)
		{
			for (int i = 0; i < 4; i++)
				bytes[at + i] = (byte)(value >> (24 - 8 * i));
		}
	}

	/// <summary>Reads a "file://" address at once.</summary>
	public class WWW
	{
		public byte[] bytes { get; private set; }
		public bool isDone { get; private set; }

		public WWW(string url)
		{
			string path = url.StartsWith("file://") ? url.Substring(7) : url;
			bytes = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
			isDone = true;
		}

		/// <summary>Gives the texture the PNG's size.</summary>
		public void LoadImageIntoTexture(Texture2D texture)
		{
			// Only the size is read from the PNG header and no pixels are decoded, unlike Unity,
			// which loads the image.
			if (bytes.Length < 24)
				return;
			texture.width = ReadBigEndian(16);
			texture.height = ReadBigEndian(20);
		}

		int ReadBigEndian(int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}
}
