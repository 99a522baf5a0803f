/*
 * Starts a UI test scene: it creates the resource and UI managers, wires the Lua framework's
 * binder, path and file loader, runs a platform setup script, then initialises and binds Lua, all
 * in that order before any UI Lua code runs. It then runs an inline Lua chunk that builds and
 * opens a test panel. Each frame it forwards to BatchManager.
 */
using UnityEngine;

public class UITestMain : MonoBehaviour {
    void Start() {
        
        // The manager singletons are created before the Lua setup below, which depends on them.
        Singleton<LuaScriptMgr>.GetInstance();

        UIResourceManager resMgr = UIResourceManager.instance;
        resMgr.Reload();

        GameUIManager.CreateInstance();

        // 初始化lua框架
        {

            // These hooks on the Lua manager are all assigned before the first DoString below, so
            // the platform script already runs with the binder, Lua path and file-buffer loader in
            // place.
            LuaScriptMgr.Instance.LuaBindEx = LuaBinder.Bind;
            LuaScriptMgr.m_data_path = Application.dataPath;

            LuaScriptMgr.Instance.LuaPath = Util.LuaPath;
            LuaScriptMgr.Instance.LuaGetBuf = Singleton<LuaLoader>.GetInstance().GetFileBuff;
            // 执行前准备一些环境
            LuaScriptMgr.GetInstance().DoString(FileHelperEx.Instance.ReadAllTextInStreamingAsset("platform/platform.txt"));

            //特殊路径下的预载
            Singleton<LuaLoader>.Instance.Init();
            // Start comes after LuaLoader.Init, and Bind comes after Start.
            LuaScriptMgr.Instance.Start();

            //初始化lua和c#的绑定代码
            Singleton<LuaScriptMgr>.GetInstance().Bind();


        }
        
        // Relies on the GameUIManager instance created above by CreateInstance.
        GameUIManager.instance.camera.clearFlags = CameraClearFlags.SolidColor;

        // Loads the UI base modules, then defines and opens a panel whose button runs whatever
        // text is in its label as Lua.
        LuaScriptMgr.Instance.DoString(@"require (""common.base_ui_panel"")
require(""utils.utils"")                            
require(""gameui.uibase.uirendermanager"")          
require(""common.compat2d"")                        
require(""common.uitool"")                          
require(""common.luaunity"")                        
require(""common.uitool.richlabel"")                
require(""common.uitool.uilabel"")                  
require(""common.uitool.scrollview"")               
require(""common.uitool.uiicon"")                   
require(""common.uitool.uislider"")                 
require(""common.uitool.uisprite"")                 
LuaTestView = LuaTestView or BaseClass(BaseUIPanel) 
function LuaTestView:__init()                       
	self.layout_name=""LuaTestPanel""                 
end                                                 

function LuaTestView:loadLayoutCallback()           
	self.btn_do_lua = self:getControl(""DoLuaBtn"")   
	self.lb_txt = self:getControl(""lb_lua"")         
  self.lb = self.lb_txt:GetComponent(""UILabel"")   
	self:bindEvent(self.btn_do_lua, function()        
		LuaHelper.DoLuaString(self.lb.text)  
	end)                                              

end                                                 
local luatestview = LuaTestView.New()               
luatestview:OpenView()                              
");

        
        
    }

    // Update is called once per frame
    void Update () {
		// OnLateUpdate is called from Update, not from LateUpdate, so it runs in the Update phase
		// of each frame.
		BatchManager.instance.OnLateUpdate();
	}
}
