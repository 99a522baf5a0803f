/*
 * Plain value records for a scene, its grid cells, a terrain file header, tile sprites and water
 * objects; none has methods, so all filling and reading of them happens outside these types.
 */
using 
    System;
using System.Runtime.InteropServices;

public struct SceneBase
{
    public int tile_size;
    public string tile_path;
    public int map_height;
    public int map_width;
    public int tile_level;
    public uint tile_data_size;
    public uint tile_sprite_data_size;
    public int tile_sprite_count;
    public int particle_count;
    public uint mask_data_size;
    public int water_count;
    public int grid_count;
    public string terrain_texture_list;
}

public struct SGridBase
{
    public ushort xoffset;
    public ushort yoffset;
    /// <summary>
    /// The array is marshalled as an inline block of four ushorts, so SGridBase has a fixed
    /// unmanaged size; in managed code the field starts null until an array is assigned.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
    public ushort[] textures;
    public uint flags;
}

public struct TerFileHeader
{
    public uint fourcc;
    public uint version;
    public uint orient_length;
}

public struct TileSpriteBase
{
    public int type;
    public string name;
    public uint level;
    public int pos_x;
    public int pos_y;
    public int start_x;
    public int start_y;
    public int end_x;
    public int end_y;
    public int degree;
    public float scale_x;
    public float scale_y;
    public int shield_level;
}

public struct WaterObjectBase
{
    public string texture_name;
    public float alpha;
    public string water_grid_list;
    public float water_speed;
}
