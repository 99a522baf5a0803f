/// <summary>
/// 
/// 这个文件用来保持代码和资源的同步
/// 
/// 1、做资源的发布时需要同时修改代码中的资源版本
/// 2、做代码的修改时需要被修改版本时修改资源版本
/// 
/// 
/// </summary>
public class Version
{
    // 引擎版本
    public const int ENGINE_VERSION = 1635;
}
