/*
 * An HTTP handler that returns the areas under a parent id as a JSON array of tree nodes.
 * ProcessRequest reads the id parameter, loads the areas whose parent_id matches, and passes them
 * to getAllAreaString, which recurses through each area's children list to build nested node
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using Sysanix.BLL.c;
using Sysanix.Model;
using System.Web.SessionState;

public class getAllAreaById : IHttpHandler, IRequiresSessionState {
    private areaBLL bll = new areaBLL();

    public void ProcessRequest(HttpContext context)
    {
        string s = context.Request["id"];
        // A missing, empty, "root" or non-numeric id falls back to parent 1.
        if (s == null || "".Equals(s) || "root".Equals(s))
        {
            s = "1";
        }
        long parentId;
        if (!long.TryParse(s, out parentId))
        {
            parentId = 1;
        }
        List<c_area> fl = bll.GetModelList(" parent_id=" + parentId + "");
        string json = "[" + getAllAreaString(fl) + "]";

        context.Response.ContentType = "text/json";
        context.Response.Write(json);
    }

    public bool IsReusable {
        get {
            return false;
        }
    }

    public static String getAllAreaString(List<c_area> list)
    {
        StringBuilder fSbuilder = new StringBuilder();
        string str= "";
        if (list != null && list.Count >= 1)
        {

            int size = list.Count;
            for (int i = 0; i < size; i++)
            {
                c_area area = list[i];
                bool more = true;
                String leaf = "false";
                List<c_area> areaList = area.children;
                // An area with a null or empty children list becomes a leaf node with an empty
                // children array.
                if (areaList == null || areaList.Count < 1)
                {
                    //没有下级
                    leaf = "true";
                    more = false;
                }

                if (!more)
                {//最后的树叶
                    // The area name goes through the JSON serializer so quotes in it are escaped,
                    // while the id and leaf values are written as they are.
                    fSbuilder.Append("{\"children\":[],\"id\":" + area.id + ",\"leaf\":" + leaf + ",\"text\":" + Newtonsoft.Json.JavaScriptConvert.SerializeObject(area.area_name) + "},");
                }
                else
                {
                    fSbuilder.Append("{\"children\":[" + getAllAreaString(areaList) + "],\"id\":" + area.id + ",\"leaf\":" + leaf + ",\"text\":" + Newtonsoft.Json.JavaScriptConvert.SerializeObject(area.area_name) + "},");
                }
            }
            str = fSbuilder.ToString();
            // Each node ends with a comma, so the last one is trimmed; an empty or null list
            // returns "", which makes the response "[]".
            if (str.EndsWith(","))
            {
                str = str.Substring(0, str.Length - 1);
            }

        }
        return str;
    }

}
