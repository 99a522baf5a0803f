/*
 * Unpacks a scene terrain file into a zone grid and an area-number grid. loadMapFile passes the
 * raw bytes to AnalyseFileToMgr. That method checks the header's fourcc and version against
 * SceneConfig, inflates the body and hands it to AnalyseMapInfo as an XReadStream. AnalyseMapInfo
 * reads the scene, mini-map, air-map and background records, and skips the grid, sprite, particle
 * and water records in file order. It then reads one zone byte per mask cell into m_v and, when
 * exactly enough bytes remain, one area number per cell into m_area_no; the Is*Area and print
 * methods read these [x][y] afterwards.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

public class TerrainLoader
{
	public int mask_width;

	public int mask_height;

	/// <summary>
	/// Map units per mask cell. Mask dimensions are the map size divided by this, rounded up.
	/// </summary>
	public int gird_size = 32;

	/// <summary>
	/// One zone flag byte per mask cell, indexed [x][y], filled by AnalyseZoneData.
	/// </summary>
	public byte[][] m_v;

	/// <summary>
	/// One area number per cell, or null when the file has no area section of the right size.
	/// </summary>
	public byte[][] m_area_no;

	public static TerrainLoader GetInstance()
	{
		return Singleton<TerrainLoader>.GetInstance();
	}

	/// <summary>
	/// An empty array is only logged. Parse exceptions are caught and logged, so a bad file can
	/// leave m_v or m_area_no from an earlier load, or partly replaced.
	/// </summary>
	public void loadMapFile(byte[] info_array)
	{
		if (info_array.Length == 0)
		{
			QLog.Log("No map file set!", new object[0]);
		}
		else
		{
			try
			{
				this.AnalyseFileToMgr(info_array);
			}
			catch (Exception ex)
			{
				QLog.Log("TerrainLoader AnalyseFileToMgr Error ! Please check the map file! {0}", new object[]
				{
					ex.Message
				});
			}
		}
	}

	public void AnalyseFileToMgr(byte[] info_array)
	{
		if (info_array == null || info_array.Length == 0)
		{
			QLog.LogWarning("Can't Find Terrain Data!", new object[0]);
		}
		else
		{
			int len = info_array.Length;
			TerFileHeader terFileHeader = new TerFileHeader();
			// The header struct is marshalled from the start of the array. Its marshalled size,
			// not a header field, gives the offset where the compressed body starts.
			terFileHeader = (TerFileHeader)StructOperateHelper.ByteToStruct(info_array, typeof(TerFileHeader));
			if ((long)((ulong)terFileHeader.fourcc) != (long)SceneConfig.WINCLIENT_SCENE_FILE)
			{
				QLog.LogWarning("TerrianFile Format Error!", new object[0]);
			}
			else if ((long)((ulong)terFileHeader.version) != (long)SceneConfig.SCENE_FILE_VERSION)
			{
				QLog.LogWarning("TerrianFile Need Update!", new object[0]);
			}
			else
			{
				// orient_length is the inflated size. If the inflate call returns -1, the load is
				// abandoned without logging.
				uint orientLength = terFileHeader.orient_length;
				byte[] inflated = new byte[orientLength];
				int headerSize = Marshal.SizeOf(terFileHeader);
				int dataLength = len - headerSize;
				byte[] compressed = new byte[dataLength];
				Array.Copy(info_array, headerSize, compressed, 0, dataLength);
				if (DataDeflate.Inflate(compressed, dataLength, inflated, (int)orientLength) == -1)
				{
					return;
				}
				MemoryStream memoryStream = new MemoryStream();
				memoryStream.Write(inflated, 0, (int)orientLength);
				XReadStream xReadStream = new XReadStream(memoryStream, orientLength);
				this.AnalyseMapInfo(xReadStream);
				inflated = null;
				compressed = null;
				xReadStream = null;
				memoryStream.Dispose();
				memoryStream = null;
			}
		}
	}

	public void AnalyseMapInfo(XReadStream mem_file)
	{
		SceneBase scene_base = new SceneBase();
		MiniMapBase minimap_base = new MiniMapBase();
		BackGroundBase background_base = new BackGroundBase();
		AirMapBase airmap_base = new AirMapBase();
		SceneInfo.readFromStream(mem_file, out scene_base);
		MiniMapInfo.readFromStream(mem_file, out minimap_base);
		AirMapInfo.readFromStream(mem_file, out airmap_base);
		BackGroundInfo.readFromStream(mem_file, out background_base);
		// These records are read only to move the stream forward to the zone data, and their
		// contents are discarded. The read order must therefore match the file layout.
		if (scene_base.grid_count > 0)
		{
			SGridBase sgridBase = new SGridBase();
			for (int i = 0; i < scene_base.grid_count; i++)
			{
				SGridInfo.readFromStream(mem_file, out sgridBase);
			}
		}
		if (scene_base.tile_sprite_count > 0)
		{
			TileSpriteBase tileSpriteBase = new TileSpriteBase();
			for (int j = 0; j < scene_base.tile_sprite_count; j++)
			{
				TileSpriteInfo.readFromStream(mem_file, out tileSpriteBase);
			}
		}
		if (scene_base.particle_count > 0)
		{
			TileSpriteBase particleBase = new TileSpriteBase();
			for (int k = 0; k < scene_base.particle_count; k++)
			{
				TileSpriteInfo.readFromStream(mem_file, out particleBase);
			}
		}
		if (scene_base.water_count > 0)
		{
			WaterObjectBase waterObjectBase = new WaterObjectBase();
			for (int l = 0; l < scene_base.water_count; l++)
			{
				WaterObjectInfo.readFromStream(mem_file, out waterObjectBase);
			}
		}
		// Ceiling division: a 1000 by 640 map with 32-unit cells gives a 32 by 20 mask.
		this.mask_width = (scene_base.map_width + this.gird_size - 1) / this.gird_size;
		this.mask_height = (scene_base.map_height + this.gird_size - 1) / this.gird_size;
		this.AnalyseZoneData(mem_file, this.mask_width, this.mask_height);
		// Area numbers are read only if the remaining bytes equal width times height, which is 640
		// in that example. Otherwise m_area_no is set to null and an error is logged.
		uint space = mem_file.GetSpace();
		if ((long)((ulong)space) == (long)(this.mask_width * this.mask_height))
		{
			this.AnalyseAreaNo(mem_file, this.mask_width, this.mask_height);
		}
		else
		{
			this.m_area_no = null;
			QLog.LogError("m_area_no = null", new object[0]);
		}
		ShowMapInfoHelper.ChangeScene();
	}

	public void AnalyseZoneData(XReadStream out_stream, int width, int height)
	{
		// Allocated [width][height] so lookups are [x][y]. Read fills it from the stream's current
		// position.
		this.m_v = new byte[width][];
		for (int i = 0; i < width; i++)
		{
			this.m_v[i] = new byte[height];
		}
		out_stream.Read(this.m_v, width, height);
	}

	public void AnalyseAreaNo(XReadStream out_stream, int width, int height)
	{
		this.m_area_no = new byte[width][];
		for (int i = 0; i < width; i++)
		{
			this.m_area_no[i] = new byte[height];
		}
		out_stream.Read(this.m_area_no, width, height);
	}

	/// <summary>
	/// These debug dumps append one text row per y. This one writes 'L' for blocked cells and a
	/// space for open ones. The shadow, safe and obstruction dumps below invert that, writing a
	/// space where their flag is set.
	/// </summary>
	public void printOutPath(int width, int height)
	{
		FileStream stream = new FileStream("F:\\out.txt", FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		for (int i = 0; i < height; i++)
		{
			for (int j = 0; j < width; j++)
			{
				if ((this.m_v[j][i] & SceneConfig.ZONE_TYPE_BLOCK) == 0)
				{
					streamWriter.Write(" ");
				}
				else
				{
					streamWriter.Write("L");
				}
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	public void printShaderPath(int width, int height)
	{
		FileStream stream = new FileStream("F:\\shader.txt", FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		for (int i = 0; i < height; i++)
		{
			for (int j = 0; j < width; j++)
			{
				if ((this.m_v[j][i] & SceneConfig.ZONE_TYPE_SHADOW) != 0)
				{
					streamWriter.Write(" ");
				}
				else
				{
					streamWriter.Write("L");
				}
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	public void printSafePath(int width, int height)
	{
		FileStream stream = new FileStream("F:\\safe.txt", FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		for (int i = 0; i < height; i++)
		{
			for (int j = 0; j < width; j++)
			{
				if ((this.m_v[j][i] & SceneConfig.ZONE_TYPE_SAFE) != 0)
				{
					streamWriter.Write(" ");
				}
				else
				{
					streamWriter.Write("L");
				}
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	public void printObstructionPath(int width, int height)
	{
		FileStream stream = new FileStream("F:\\obstruction.txt", FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		for (int i = 0; i < height; i++)
		{
			for (int j = 0; j < width; j++)
			{
				if ((this.m_v[j][i] & SceneConfig.ZONE_TYPE_OBSTRUCTION) != 0)
				{
					streamWriter.Write(" ");
				}
				else
				{
					streamWriter.Write("L");
				}
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	/// <summary>
	/// Nonzero area numbers are written in decimal with no separator, so two- or three-digit
	/// numbers widen their row. Zero is written as a space.
	/// </summary>
	public void printAreaNo(int width, int height)
	{
		FileStream stream = new FileStream("D:\\AreaNo.txt", FileMode.Append);
		StreamWriter streamWriter = new StreamWriter(stream, Encoding.Default);
		for (int i = 0; i < height; i++)
		{
			for (int j = 0; j < width; j++)
			{
				string value = string.Format("{0}", this.m_area_no[j][i]);
				if (this.m_area_no[j][i] != 0)
				{
					streamWriter.Write(value);
				}
				else
				{
					streamWriter.Write(' ');
				}
			}
			streamWriter.Write(Environment.NewLine);
		}
		streamWriter.Close();
		stream.Close();
	}

	/// <summary>
	/// These tests index m_v directly with no null or range check. They need a loaded map and
	/// in-range indices, and throw otherwise.
	/// </summary>
	public bool IsBlockArea(int i, int j)
	{
		return (this.m_v[i][j] & SceneConfig.ZONE_TYPE_BLOCK) != 0;
	}

	public bool IsShadowArea(int i, int j)
	{
		return (this.m_v[i][j] & SceneConfig.ZONE_TYPE_SHADOW) != 0;
	}

	public bool IsFlyArea(int i, int j)
	{
		return (this.m_v[i][j] & SceneConfig.ZONE_TYPE_FLY) != 0;
	}

	public bool IsWaterArea(int i, int j)
	{
		return (this.m_v[i][j] & SceneConfig.ZONE_TYPE_SWIM) != 0;
	}

	public bool IsSafeArea(int i, int j)
	{
		return (this.m_v[i][j] & SceneConfig.ZONE_TYPE_SAFE) != 0;
	}
}
