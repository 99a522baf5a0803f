// 地图信息
internal class SceneInfo
{
	/// <summary>
	/// Reads every SceneBase field straight from the stream in a fixed order. That order is the
	/// stored layout, so moving or removing one read misaligns every field after it. The same
	/// stream is returned so the caller can pass it on to the next reader.
	/// </summary>
	public static XReadStream readFromStream(XReadStream src_stream, out SceneBase scene_info)
	{
		src_stream.Read(out scene_info.tile_size);
		src_stream.Read(out scene_info.tile_path);
		src_stream.Read(out scene_info.map_height);
		src_stream.Read(out scene_info.map_width);
		src_stream.Read(out scene_info.tile_level);
		src_stream.Read(out scene_info.tile_data_size);
		src_stream.Read(out scene_info.tile_sprite_data_size);
		src_stream.Read(out scene_info.tile_sprite_count);
		src_stream.Read(out scene_info.particle_count);
		src_stream.Read(out scene_info.mask_data_size);
		src_stream.Read(out scene_info.water_count);
		src_stream.Read(out scene_info.grid_count);
		src_stream.Read(out scene_info.terrain_texture_list);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out SceneBase scene_info)
	{
		scene_info = new SceneBase();
		return src_stream;
	}
}

// 小地图信息(分块)
internal class MiniMapInfo
{
	/// <summary>
	/// Reads height before width, then the path; the stored data must follow this sequence.
	/// </summary>
	public static XReadStream readFromStream(XReadStream src_stream, out MiniMapBase minimap_info)
	{
		src_stream.Read(out minimap_info.minimap_height);
		src_stream.Read(out minimap_info.minimap_width);
		src_stream.Read(out minimap_info.minimap_path);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out MiniMapBase minimap_info)
	{
		minimap_info = new MiniMapBase();
		return src_stream;
	}
}

// 航拍图信息
internal class AirMapInfo
{
	/// <summary>
	/// Same layout as the minimap record: height, width, then path.
	/// </summary>
	public static XReadStream readFromStream(XReadStream src_stream, out AirMapBase airmap_info)
	{
		src_stream.Read(out airmap_info.airmap_height);
		src_stream.Read(out airmap_info.airmap_width);
		src_stream.Read(out airmap_info.airmap_path);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out AirMapBase airmap_info)
	{
		airmap_info = new AirMapBase();
		return src_stream;
	}
}

// 地图底图信息
internal class BackGroundInfo
{
	public static XReadStream readFromStream(XReadStream src_stream, out BackGroundBase back_info)
	{
		// Reads the base map value first, then camera x, y and ratio, then two size pairs, each
		// width before height.
		src_stream.Read(out back_info.base_map);
		src_stream.Read(out back_info.base_cam_x);
		src_stream.Read(out back_info.base_cam_y);
		src_stream.Read(out back_info.base_cam_ratio);
		src_stream.Read(out back_info.base_map_width);
		src_stream.Read(out back_info.base_map_height);
		src_stream.Read(out back_info.ori_map_width);
		src_stream.Read(out back_info.ori_map_height);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out BackGroundBase back_info)
	{
		back_info = new BackGroundBase();
		return src_stream;
	}
}

// 静态单模型信息
internal class TileSpriteInfo
{
	public static XReadStream readFromStream(XReadStream src_stream, out TileSpriteBase tile_sprite_info)
	{
		// Thirteen reads in stored order: type, name, level, position, start and end coordinates,
		// degree, x/y scale and shield level.
		src_stream.Read(out tile_sprite_info.type);
		src_stream.Read(out tile_sprite_info.name);
		src_stream.Read(out tile_sprite_info.level);
		src_stream.Read(out tile_sprite_info.pos_x);
		src_stream.Read(out tile_sprite_info.pos_y);
		src_stream.Read(out tile_sprite_info.start_x);
		src_stream.Read(out tile_sprite_info.start_y);
		src_stream.Read(out tile_sprite_info.end_x);
		src_stream.Read(out tile_sprite_info.end_y);
		src_stream.Read(out tile_sprite_info.degree);
		src_stream.Read(out tile_sprite_info.scale_x);
		src_stream.Read(out tile_sprite_info.scale_y);
		src_stream.Read(out tile_sprite_info.shield_level);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out TileSpriteBase tile_sprite_info)
	{
		tile_sprite_info = new TileSpriteBase();
		return src_stream;
	}
}

// 网格信息
public struct SGridInfo
{
	/// <summary>
	/// Declared as a struct but used only through its static reader; offsets come first, then
	/// textures and flags.
	/// </summary>
	public static XReadStream readFromStream(XReadStream src_stream, out SGridBase grid_info)
	{
		src_stream.Read(out grid_info.xoffset);
		src_stream.Read(out grid_info.yoffset);
		src_stream.Read(out grid_info.textures);
		src_stream.Read(out grid_info.flags);
		return src_stream;
	}

	public static XReadStream writeToStream(XReadStream src_stream, out SGridBase grid_info)
	{
		grid_info = new SGridBase();
		return src_stream;
	}
}

// 水信息
internal class WaterObjectInfo
{
	/// <summary>
	/// Reads texture name, alpha, the water grid list and speed, in that order.
	/// </summary>
	public static XReadStream readFromStream(XReadStream src_stream, out WaterObjectBase water_info)
	{
		src_stream.Read(out water_info.texture_name);
		src_stream.Read(out water_info.alpha);
		src_stream.Read(out water_info.water_grid_list);
		src_stream.Read(out water_info.water_speed);
		return src_stream;
	}
	
	public static XReadStream writeToStream(XReadStream src_stream, out WaterObjectBase water_info)
	{
		water_info = new WaterObjectBase();
		return src_stream;
	}
}

// 寻路(驻点)点信息
public class FWMovement
{
	/// <summary>
	/// Start and end of one step in logical 2D coordinates, holding world x and z as DijFindPath
	/// builds them.
	/// </summary>
	public UnityEngine.Vector2 start_point;
	public UnityEngine.Vector2 end_point;
	public FWMoveType type;
	/// <summary>
	/// 0 for plain walk steps, the 1-based teleport index for a door step appended by
	/// DijFindPath.FindPathList, or the value read from the jump-weight config.
	/// </summary>
	public int way_config;
	
	/// <summary>
	/// For start (1,2), end (3,4) and type MOVE this gives "[1,2 ... 3,4 ... MOVE]", with the enum
	/// printed by name.
	/// </summary>
	public override string ToString()
	{
		return "[" + start_point.x + "," + start_point.y + 
			" ... " + end_point.x + "," + end_point.y + 
			" ... " + type + "]";
	}
}
