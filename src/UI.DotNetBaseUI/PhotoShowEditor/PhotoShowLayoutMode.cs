namespace UI.DotNetBaseUI.PhotoShowEditor
{
    //布局模式
    public enum PhotoShowLayoutMode
    {
        /// <summary>
        /// None is 0 and therefore the default value.
        /// </summary>
        None,   //原始大小，左上对齐
        Center, //原始大小，居中
        Zoom    //缩放填满客户端，居中
    }
}
