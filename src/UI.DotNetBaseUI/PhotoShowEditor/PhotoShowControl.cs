/*
 * Displays an image in a Windows Forms control under a pan-and-zoom view, draws overlay elements
 * on top of it, and routes every mouse, keyboard and resize event through pluggable manipulators.
 * Logical coordinates are image pixels. A client point equals (logical + offset) * zoom, and every
 * zoom, layout, paint and conversion method reads or writes the shared _zoomFactor, _offsetX and
 * _offsetY. Setting an image first builds a list of halved copies in ResetImage and then picks the
 * view in ResetLayoutMode. OnPaint draws only the part of the image inside the clip rectangle,
 * then the elements, then the active edit manipulator. Input goes to HandleEvent, which lets one
 * edit manipulator claim an operation and keeps it until it cancels or completes, and then passes
 * the event to the roam manipulator unless the edit operation forbids roaming.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UI.DotNetBaseUI.PhotoShowEditor.Backgrounds;
using UI.DotNetBaseUI.PhotoShowEditor.RoamManipulators;
using UI.DotNetBaseUI.Utils;

namespace UI.DotNetBaseUI.PhotoShowEditor
{
    /// <summary>
    /// 照片秀控件
    /// <para>to see: https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.control</para>
    /// </summary>
    public class PhotoShowControl: Control
    {
        /// <summary>
        /// 原始图片
        /// </summary>
        protected internal Image _image;

        /// <summary>
        /// 原始图片宽度
        /// </summary>
        protected internal int _imageWidth;

        /// <summary>
        /// 原始图片高度
        /// </summary>
        protected internal int _imageHeight;

        /// <summary>
        /// 原始图片最大尺寸
        /// </summary>
        protected internal int _imageMaxSize;

        /// <summary>
        /// 是否拥有MIPMAP图片集
        /// </summary>
        protected internal bool _hasMipmapImage;

        /// <summary>
        /// MIPMAP图片集
        /// </summary>
        protected internal Image[] _mipmapImages;

        /// <summary>
        /// MIPMAP每张图片缩放到最大尺寸的大小数组
        /// </summary>
        protected internal int[] _mipmapImgMaxSizes;

        /// <summary>
        /// MIPMAP生成的起始图片尺寸
        /// </summary>
        protected internal int _mipmapThreshold;

        /// <summary>
        /// MIPMAP生成的最小图片尺寸
        /// </summary>
        protected internal int _mipmapLoworLimit = 1024;

        /// <summary>
        /// 缩放比率
        /// </summary>
        protected internal double _zoomFactor = 1.0;

        /// <summary>
        /// X逻辑坐标偏移值
        /// </summary>
        protected internal double _offsetX;

        /// <summary>
        /// Y逻辑坐标偏移值
        /// </summary>
        protected internal double _offsetY;

        /// <summary>
        /// 背景
        /// </summary>
        protected internal PhotoShowBackground _background;

        /// <summary>
        /// 元素集合
        /// </summary>
        protected internal ElementCollection _elements;

        /// <summary>
        /// 悬浮项
        /// </summary>
        protected internal PhotoShowElement _hoveredElement;

        /// <summary>
        /// 最小缩放比率
        /// </summary>
        protected internal double _minZoomFactor = 0.01;

        /// <summary>
        /// 最大缩放比率
        /// </summary>
        protected internal double _maxZoomFactor = 10000;

        /// <summary>
        /// 客户端渲染裁剪组件-左侧
        /// </summary>
        protected internal double _clipClientLeft = -5;

        /// <summary>
        /// 客户端渲染裁剪组件-顶部
        /// </summary>
        protected internal double _clipClientTop = -5;

        /// <summary>
        /// 客户端渲染裁剪组件-右侧
        /// </summary>
        protected internal double _clipClientRight = 5;

        /// <summary>
        /// 客户端渲染裁剪组件-底部
        /// </summary>
        protected internal double _clipClientBottom = 5;

        /// <summary>
        /// 漫游操纵器
        /// </summary>
        protected internal PhotoShowRoamManipulator _roamManipulator;

        /// <summary>
        /// 编辑操纵器集合
        /// </summary>
        protected internal PhotoShowEditManipulator[] _editManipulators;

        /// <summary>
        /// 当前的编辑操纵器事件渲染参数
        /// </summary>
        protected internal PhotoShowEditManipulatorEventArgs _currentEditManipulatorEventArgs;

        /// <summary>
        /// 当前的编辑操纵器项
        /// </summary>
        protected internal PhotoShowEditManipulator _currentEditManipulator;

        /// <summary>
        /// 平滑模式
        /// </summary>
        protected internal SmoothingMode _smoothingMode = SmoothingMode.Default;

        /// <summary>
        /// 插补模式
        /// </summary>
        protected internal InterpolationMode _interpolationMode = InterpolationMode.Default;

        /// <summary>
        /// 布局模式
        /// </summary>
        protected internal PhotoShowLayoutMode _layoutMode = PhotoShowLayoutMode.None;

        /// <summary>
        /// 客户端区域为空时未计算的布局模式，待有了大小后再重置
        /// </summary>
        protected internal bool _layoutModePending;


        /// <summary>
        /// 创建一个PhotoShowControl实例
        /// </summary>
        public PhotoShowControl()
        {
            // With Opaque off, OnPaintBackground runs before OnPaint. AllPaintingInWmPaint and
            // OptimizedDoubleBuffer draw both passes into one buffer, so the background fill and
            // the image appear together. Selectable is needed for the Focus call in OnMouseDown to
            // give the control keyboard focus, which is how OnKeyDown, OnKeyUp and OnKeyPress
            // receive input.
            SetStyle(ControlStyles.Opaque, false);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // TabStop is off, so keyboard focus reaches the control only through a mouse press,
            // not through the Tab key.
            this.TabStop = false;

            // The collection keeps a back reference to this control. Adding or removing elements
            // does not repaint, so callers call Invalidate themselves after changing it.
            _elements = new ElementCollection(this);

            // This default can be replaced, or set to null through Background. With null,
            // OnPaintBackground falls back to clearing with BackColor.
            _background = new BasePhotoShowBackground();

            // This default can be replaced, or set to null through RoamManipulator. With null,
            // HandleEvent skips the roaming stage entirely.
            _roamManipulator = new BasePhotoShowRoamManipulator();
        }



        #region public Image Image
        /// <summary>
        /// 获取或设置原始图片
        /// </summary>
        public virtual Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                // ResetImage must run first, because ResetLayoutMode reads _image, _imageWidth and
                // _imageHeight to compute the new zoom and offsets. Assigning an image always
                // discards the current pan and zoom. UpdateImage keeps them.
                ResetImage(value);
                ResetLayoutMode();
                Invalidate();
            }
        }
        #endregion



        #region public ElementCollection Elements
        /// <summary>
        /// 获取标记集合
        /// </summary>
        public virtual ElementCollection Elements
        {
            get
            {
                return _elements;
            }
        }
        #endregion



        #region public PhotoShowLayoutMode LayoutMode
        /// <summary>
        /// 获取或设置布局模式
        /// <para>修改时默认会刷新一次渲染</para>
        /// </summary>
        public virtual PhotoShowLayoutMode LayoutMode
        {
            get
            {
                return _layoutMode;
            }
            set
            {
                // The layout is reapplied even when the value is unchanged, so assigning the same
                // mode again discards any zoom or pan the user made since.
                _layoutMode = value;
                ResetLayoutMode();
                Invalidate();
            }
        }
        #endregion



        #region public int MipmapThreshold
        /// <summary>
        /// 获取或设置MIPMAP生成的起始图片尺寸
        /// <para>默认：0</para>
        /// </summary>
        public virtual int MipmapThreshold
        {
            get
            {
                return _mipmapThreshold;
            }
            set
            {
                // Only ResetImage reads this value, so a change takes effect the next time an
                // image is assigned. Mipmaps are built only when the image's larger side is at
                // least this number. With the default 0, every image qualifies, and the lower
                // limit alone decides how many levels are built.
                _mipmapThreshold = value;
            }
        }
        #endregion



        #region public int MipmapLoworLimit
        /// <summary>
        /// 获取或设置MIPMAP生成的最小图片尺寸
        /// <para>默认：1024</para>
        /// </summary>
        public virtual int MipmapLoworLimit
        {
            get
            {
                return _mipmapLoworLimit;
            }
            set
            {
                // ResetImage keeps halving the image's larger side while it stays at or above this
                // value. For example, with 1024 an image 3000 pixels wide gets levels of 3000 and
                // 1500, and the loop stops at 750. An image whose larger side is below this value
                // gets no mipmaps.
                _mipmapLoworLimit = value;
            }
        }
        #endregion



        #region public PhotoShowRoamManipulator RoamManipulator
        /// <summary>
        /// 获取或设置漫游操纵器
        /// </summary>
        public virtual PhotoShowRoamManipulator RoamManipulator
        {
            get
            {
                return _roamManipulator;
            }
            set
            {
                // A roam manipulator replaced in the middle of a drag is not aborted here. The new
                // one starts with whatever state it already carries.
                _roamManipulator = value;
            }
        }
        #endregion



        #region public SmoothingMode SmoothingMode
        /// <summary>
        /// 获取或设置平滑模式
        /// <para>默认：System.Drawing.Drawing2D.SmoothingMode.Default</para>
        /// <para>修改时默认会刷新一次渲染</para>
        /// </summary>
        public virtual SmoothingMode SmoothingMode
        {
            get
            {
                return _smoothingMode;
            }
            set
            {
                // Invalidate runs only on a real change, so setting the same mode repeatedly
                // causes no repaint.
                if (_smoothingMode != value)
                {
                    _smoothingMode = value;
                    Invalidate();
                }
            }
        }
        #endregion



        #region public InterpolationMode Interpolation
        /// <summary>
        /// 获取或设置插补模式
        /// <para>默认：System.Drawing.Drawing2D.InterpolationMode.Default</para>
        /// <para>修改时默认会刷新一次渲染</para>
        /// </summary>
        public virtual InterpolationMode InterpolationMode
        {
            get
            {
                return _interpolationMode;
            }
            set
            {
                if (_interpolationMode != value)
                {
                    _interpolationMode = value;
                    Invalidate();
                }
            }
        }
        #endregion



        #region public void MultiplyZoom(double multiply)
        /// <summary>
        /// 以客户端显示中心为缩放点，按当前缩放倍率乘以倍数缩放
        /// </summary>
        /// <param name="multiply">缩放倍数</param>
        public virtual void MultiplyZoom(double multiply)
        {
            // The factor is relative. With zoom 2 and multiply 1.25 the target is 2.5. Values
            // beyond _minZoomFactor or _maxZoomFactor are clamped in ResetZoom, so repeated calls
            // stop at those bounds.
            Zoom(_zoomFactor * multiply);
        }
        #endregion



        #region public void Zoom(double zoomFactor)
        /// <summary>
        /// 以客户端显示中心为缩放点缩放到目标倍率
        /// </summary>
        /// <param name="zoomFactor">目标倍率</param>
        public virtual void Zoom(double zoomFactor)
        {
            Size clientSize = ClientSize;
            // The midpoint of the client area is the anchor, so the logical point at the center of
            // the view stays in place while the zoom changes.
            Zoom(clientSize.Width * 0.5f, clientSize.Height * 0.5f, zoomFactor);
        }
        #endregion



        #region public void MultiplyZoom(double x, double y, double multiply)
        /// <summary>
        /// 以当前缩放倍数多重缩放倍数
        /// </summary>
        /// <param name="x">客户端x坐标</param>
        /// <param name="y">客户端y坐标</param>
        /// <param name="multiply">缩放倍数</param>
        public virtual void MultiplyZoom(double x, double y, double multiply)
        {
            // Same as the centered overload, but anchored at a client point such as the mouse
            // position of a wheel event.
            Zoom(x, y, _zoomFactor * multiply);
        }
        #endregion



        #region public void Zoom(double x, double y, double zoomFactor)
        /// <summary>
        /// 以指定的客户端坐标为缩放点缩放到目标倍率
        /// </summary>
        /// <param name="x">客户端x坐标</param>
        /// <param name="y">客户端y坐标</param>
        /// <param name="zoomFactor">目标倍率</param>
        public virtual void Zoom(double x, double y, double zoomFactor)
        {
            // ResetZoom only changes the fields. Invalidate then queues a repaint, so several zoom
            // calls in one message cycle produce a single paint.
            ResetZoom(x, y, zoomFactor);
            Invalidate();
        }
        #endregion



        #region public double ZoomFactor
        /// <summary>
        /// 获取当前缩放倍率
        /// </summary>
        public virtual double ZoomFactor
        {
            get
            {
                return _zoomFactor;
            }
        }
        #endregion



        #region public double OffsetX
        /// <summary>
        /// 获取X逻辑坐标偏移值
        /// </summary>
        public virtual double OffsetX
        {
            get
            {
                return _offsetX;
            }
        }
        #endregion



        #region public double OffsetY
        /// <summary>
        /// 获取Y逻辑坐标偏移值
        /// </summary>
        public virtual double OffsetY
        {
            get
            {
                return _offsetY;
            }
        }
        #endregion



        #region public void ResetLogicPosition(double zoomFactor, double offsetX, double offsetY)
        /// <summary>
        /// 重置客户端视野到相应的缩放比和轴偏移
        /// </summary>
        /// <param name="zoomFactor">缩放比</param>
        /// <param name="offsetX">X轴偏移</param>
        /// <param name="offsetY">Y轴偏移</param>
        public virtual void ResetLogicPosition(double zoomFactor, double offsetX, double offsetY)
        {
            // The values are assigned as given: no clamping to the zoom bounds and no layout
            // recalculation. A zero zoom passed here would make ClientToLogic divide by zero. The
            // fields are compared exactly, and a repaint is queued only if at least one of them
            // actually differs.
            bool update = false;
            if (_zoomFactor != zoomFactor)
            {
                _zoomFactor = zoomFactor;
                update = true;
            }
            if (_offsetX != offsetX)
            {
                _offsetX = offsetX;
                update = true;
            }
            if (_offsetY != offsetY)
            {
                _offsetY = offsetY;
                update = true;
            }

            if (update)
            {
                Invalidate();
            }
        }
        #endregion



        #region public void UpdateImage(Image image)
        /// <summary>
        /// 更新图片
        /// </summary>
        /// <param name="image">图片</param>
        public virtual void UpdateImage(Image image)
        {
            // Unlike the Image setter, the layout is not reset. The current zoom and offsets stay,
            // which suits swapping in an image of the same size without moving the view. The
            // mipmap list is still rebuilt.
            ResetImage(image);
            Invalidate();
        }
        #endregion 



        #region public PhotoShowBackground Background
        /// <summary>
        /// 获取或设置背景
        /// <para>默认：New BasePhotoShowBackground()</para>
        /// </summary>
        public virtual PhotoShowBackground Background
        {
            get
            {
                return _background;
            }
            set
            {
                _background = value;
            }
        }
        #endregion



        #region public void LogicToClient(double x, double y, out double xResult, out double yResult)
        /// <summary>
        /// 逻辑坐标转换到客户端坐标
        /// </summary>
        /// <param name="x">逻辑坐标-X</param>
        /// <param name="y">逻辑坐标-Y</param>
        /// <param name="xResult">结果坐标-X</param>
        /// <param name="yResult">结果坐标-Y</param>
        public virtual void LogicToClient(double x, double y, out double xResult, out double yResult)
        {
            // Offset is added in logical units before scaling. For example, with offset 10 and
            // zoom 2, logical x 5 maps to client (5 + 10) * 2 = 30.
            xResult = (x + _offsetX) * _zoomFactor;
            yResult = (y + _offsetY) * _zoomFactor;
        }
        #endregion



        #region public void ClientToLogic(double x, double y, out double xResult, out double yResult)
        /// <summary>
        /// 客户端坐标转换到逻辑坐标
        /// </summary>
        /// <param name="x">客户端坐标-X</param>
        /// <param name="y">客户端坐标-Y</param>
        /// <param name="xResult">结果坐标-X</param>
        /// <param name="yResult">结果坐标-Y</param>
        public virtual void ClientToLogic(double x, double y, out double xResult, out double yResult)
        {
            // This is the exact inverse of LogicToClient. Client 30 with zoom 2 and offset 10
            // gives 30 / 2 - 10 = 5.
            xResult = x / _zoomFactor - _offsetX;
            yResult = y / _zoomFactor - _offsetY;
        }
        #endregion



        #region public void RecoveLayoutMode()
        /// <summary>
        /// 恢复到原始的布局设定
        /// </summary>
        public virtual void RecoveLayoutMode()
        {
            // Reapplies the stored _layoutMode to the current image and client size, undoing any
            // manual zoom and pan. If the client area is empty, the layout stays pending until
            // OnClientSizeChanged.
            ResetLayoutMode();
            Invalidate();
        }
        #endregion



        #region public bool AutoLogicRect(double left, double top, double right, double bottom, double minLogicWidth = 2, double minLogicHeight = 2)
        /// <summary>
        /// 自动依宽高高的大小缩放逻辑矩形区域填满客户端
        /// </summary>
        /// <param name="left">逻辑矩形左侧</param>
        /// <param name="top">逻辑矩形顶部</param>
        /// <param name="right">逻辑矩形右侧</param>
        /// <param name="bottom">逻辑矩形底部</param>
        /// <param name="minLogicWidth">逻辑矩形最小宽度（根据实际需求设定）</param>
        /// <param name="minLogicHeight">逻辑矩形最小高度（根据实际需求设定）</param>
        public virtual bool AutoLogicRect(double left, double top, double right, double bottom, double minLogicWidth = 2, double minLogicHeight = 2)
        {
            // On false the view is left exactly as it was and no repaint is queued.
            if (ResetLogicRect(left, top, right, bottom, minLogicWidth, minLogicHeight))
            {
                Invalidate();
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion



        #region public void SetEditManipulators(PhotoShowEditManipulator[] editManipulators)
        /// <summary>
        /// 设置编辑操纵器集合
        /// </summary>
        /// <param name="editManipulators">编辑操纵器集合</param>
        public virtual void SetEditManipulators(PhotoShowEditManipulator[] editManipulators)
        {
            bool update = false;
            // A cancel is raised only for an operation that is really live: a manipulator has
            // claimed it, _canOperate is set, and it has not completed. CancelCompletedCallback
            // runs before the event, as it does in HandleEvent, so listeners see the manipulator
            // after it has cleaned up.
            if (_currentEditManipulator != null && _currentEditManipulatorEventArgs._canOperate && !_currentEditManipulatorEventArgs._operateCompleted)
            {
                PhotoShowCancelEditOperateEventArgs args = new PhotoShowCancelEditOperateEventArgs();
                args.EditManipulator = _currentEditManipulator;
                args.EventArgs = _currentEditManipulatorEventArgs;
                args.Action = PhotoShowCancelEditOperateAction.ResetEditManipulators;
                _currentEditManipulator.CancelCompletedCallback(this);
                OnCancelEditOperateEvent(args);
                update = true;
            }
            // Clearing the hover makes the next paint use NormalRenderer for that element.
            if (_hoveredElement != null)
            {
                _hoveredElement = null;
                update = true;
            }
            // Clearing the current manipulator and its args makes the next input event start a
            // fresh claim round in HandleEvent against the new array. A null array turns edit
            // handling off completely.
            _currentEditManipulator = null;
            _currentEditManipulatorEventArgs = null;
            // The array reference is stored as given and later returned by GetEditManipulators.
            // Changing its contents afterwards changes which manipulators HandleEvent tries and in
            // what order.
            _editManipulators = editManipulators;
            if (update)
            {
                Invalidate();
            }
        }
        #endregion



        #region public PhotoShowEditManipulator[] GetEditManipulators()
        /// <summary>
        /// 获取编辑操纵器集合
        /// </summary>
        public virtual PhotoShowEditManipulator[] GetEditManipulators()
        {
            return _editManipulators;
        }
        #endregion



        #region public PhotoShowEditManipulator GetCurrentEditManipulator()
        /// <summary>
        /// 获取当前的操纵器
        /// </summary>
        public virtual PhotoShowEditManipulator GetCurrentEditManipulator()
        {
            // Non-null only between the event where a manipulator claims an operation and the
            // event where that operation cancels or completes, or until SetEditManipulators clears
            // it.
            return _currentEditManipulator;
        }
        #endregion



        #region public PhotoShowEditManipulatorEventArgs GetCurrentEditManipulatorEventArgs()
        /// <summary>
        /// 获取当前的操纵器事件渲染参数
        /// </summary>
        public virtual PhotoShowEditManipulatorEventArgs GetCurrentEditManipulatorEventArgs()
        {
            // Shares its lifetime with the current manipulator. HandleEvent refreshes it with each
            // event's data before calling the manipulator's stop method.
            return _currentEditManipulatorEventArgs;
        }
        #endregion



        #region public event PhotoShowStartEditOperateEventHandler StartEditOperateEvent
        /// <summary>
        /// 当编辑操纵开始生效时控件触发此事件，以此告知相关对象开始编辑操作
        /// </summary>
        public event PhotoShowStartEditOperateEventHandler StartEditOperateEvent;

        /// <summary>
        /// 触发StartEditOperateEvent事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnStartEditOperateEvent(PhotoShowStartEditOperateEventArgs e)
        {
            // The event is raised only when at least one handler is attached. The same null check
            // guards each of the other three edit-operation events.
            if (StartEditOperateEvent != null)
            {
                StartEditOperateEvent(this, e);
            }
        }
        #endregion



        #region public event PhotoShowCompletingEditOperateEventHandler CompletingEditOperateEvent
        /// <summary>
        /// 在物件确定完成编辑操作并执行编辑操纵器的<paramref name="PhotoShowEditManipulator.OperateCompletedCallback"/>前触发此事件。
        /// </summary>
        public event PhotoShowCompletingEditOperateEventHandler CompletingEditOperateEvent;

        /// <summary>
        /// 触发CompletingEditOperateEvent事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnCompletingEditOperateEvent(PhotoShowCompletingEditOperateEventArgs e)
        {
            if (CompletingEditOperateEvent != null)
            {
                CompletingEditOperateEvent(this, e);
            }
        }
        #endregion



        #region public event PhotoShowCompletedEditOperateEventHandler CompletedEditOperateEvent
        /// <summary>
        /// 在物件确定完成编辑操作并执行编辑操纵器的<paramref name="PhotoShowEditManipulator.OperateCompletedCallback"/>方法后触发此事件，并传递相应的回调结果。
        /// </summary>
        public event PhotoShowCompletedEditOperateEventHandler CompletedEditOperateEvent;

        /// <summary>
        /// 触发CompletedEditOperateEvent事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnCompletedEditOperateEvent(PhotoShowCompletedEditOperateEventArgs e)
        {
            if (CompletedEditOperateEvent != null)
            {
                CompletedEditOperateEvent(this, e);
            }
        }
        #endregion



        #region public event PhotoShowCancelEditOperateEventHandler CancelEditOperateEvent
        /// <summary>
        /// 在物件应该取消编辑操作并执行编辑操纵器的<paramref name="PhotoShowEditManipulator.CancelCompletedCallback"/>方法前后执行此事件
        /// <para>发生的情况有：<paramref name="SetEditManipulators"/>将取消当前编辑操纵器正处于工作状态下的操作。</para>
        /// <para>PhotoShowControl其它任何输入如：MouseUp操作时指定的编辑操纵器决定取消操作。</para>
        /// </summary>
        public event PhotoShowCancelEditOperateEventHandler CancelEditOperateEvent;

        /// <summary>
        /// 触发CancelEditOperateEvent事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnCancelEditOperateEvent(PhotoShowCancelEditOperateEventArgs e)
        {
            if (CancelEditOperateEvent != null)
            {
                CancelEditOperateEvent(this, e);
            }
        }
        #endregion



        #region protected virtual bool HandleEvent<T>(T e, PhotoShowControlEventType eventType, Action<T> roamManipulatorStartEvent, Func<T, bool> roamManipulatorStopEvent, Func<PhotoShowEditManipulator, PhotoShowEditManipulatorEventArgs, bool> editManipulatorStartEvent, Func<PhotoShowEditManipulator, PhotoShowEditManipulatorEventArgs, bool> editManipulatorStopEvent, Action<T, PhotoShowEditManipulatorEventArgs> updateEditManipulatorEventArgsAction)
        /// <summary>
        /// PhotoShowControl事件处理
        /// </summary>
        /// <typeparam name="T">事件参数类型</typeparam>
        /// <param name="e">事件参数</param>
        /// <param name="eventType">事件类型</param>
        /// <param name="roamManipulatorStartEvent">漫游操纵器启动的方法</param>
        /// <param name="roamManipulatorStopEvent">漫游操纵器停止的方法</param>
        /// <param name="editManipulatorStartEvent">编辑操纵器启动的方法</param>
        /// <param name="editManipulatorStopEvent">编辑操纵器停止的方法</param>
        /// <param name="updateEditManipulatorEventArgsAction">更新编辑操纵器事件参数方法</param>
        protected virtual bool HandleEvent<T>(T e, PhotoShowControlEventType eventType, Action<T> roamManipulatorStartEvent, Func<T, bool> roamManipulatorStopEvent, Func<PhotoShowEditManipulator, PhotoShowEditManipulatorEventArgs, bool> editManipulatorStartEvent, Func<PhotoShowEditManipulator, PhotoShowEditManipulatorEventArgs, bool> editManipulatorStopEvent, Action<T, PhotoShowEditManipulatorEventArgs> updateEditManipulatorEventArgsAction)
        {
            // Collects the repaint requests returned by the start and stop calls, so the calling
            // handler invalidates once, after base processing.
            bool update = false;

            // A claim round runs only while no operation is active. While one is in progress,
            // every event goes straight to that manipulator, and the other manipulators are not
            // consulted until it cancels or completes.
            if (_editManipulators != null && _currentEditManipulatorEventArgs == null)
            {
                PhotoShowEditManipulatorEventArgs args = new PhotoShowEditManipulatorEventArgs();
                // One args instance is filled from this event and passed to each candidate in
                // turn, so a candidate sees the same object the previous candidates were handed.
                updateEditManipulatorEventArgsAction(e, args);
                // Array order is the priority order. The first enabled manipulator whose start
                // call sets _canOperate claims the operation, and break ensures later manipulators
                // never get a start call for this event. Disabled manipulators are skipped without
                // being called.
                foreach (PhotoShowEditManipulator editManipulator in _editManipulators)
                {
                    if (editManipulator._enable)
                    {
                        update |= editManipulatorStartEvent(editManipulator, args);
                        if (args._canOperate)
                        {
                            // The start event type stays recorded until the operation cancels or
                            // completes, which reset it to None. The current event type is
                            // overwritten on every later event.
                            editManipulator._startEventType = eventType;
                            editManipulator._currentEventType = eventType;
                            _currentEditManipulatorEventArgs = args;
                            _currentEditManipulator = editManipulator;
                            PhotoShowStartEditOperateEventArgs innerArgs = new PhotoShowStartEditOperateEventArgs();
                            innerArgs.EditManipulator = _currentEditManipulator;
                            innerArgs.EventArgs = _currentEditManipulatorEventArgs;
                            // The start notification is raised before the manipulator's stop call
                            // for the same event below, so listeners learn of the operation before
                            // it processes any input.
                            OnStartEditOperateEvent(innerArgs);
                            break;
                        }
                    }
                }
            }

            bool allowRoam = true;
            // This branch runs both for a manipulator that has just claimed in this same event and
            // for one that claimed earlier. A claiming event therefore produces a start call
            // followed immediately by a stop call on the same manipulator.
            if (_currentEditManipulatorEventArgs != null)
            {
                _currentEditManipulator._currentEventType = eventType;
                // The args are refreshed with the current event's data before every stop call,
                // because they are kept across events for the whole operation.
                updateEditManipulatorEventArgsAction(e, _currentEditManipulatorEventArgs);
                update |= editManipulatorStopEvent(_currentEditManipulator, _currentEditManipulatorEventArgs);
                // The roaming permission is read before a cancel or completion clears the args, so
                // the manipulator's decision still applies to this event even when the operation
                // ends on it.
                allowRoam = _currentEditManipulatorEventArgs._allowRoam;
                // Cancel takes precedence. If a manipulator sets both _cancelOperate and
                // _operateCompleted, only the cancel path runs and OperateCompletedCallback is
                // never called.
                if (_currentEditManipulatorEventArgs._cancelOperate)
                {
                    // Order: the manipulator's cleanup callback, then the cancel notification,
                    // then the reset of the fields. During the notification,
                    // GetCurrentEditManipulator still returns the manipulator being cancelled.
                    _currentEditManipulator.CancelCompletedCallback(this);
                    PhotoShowCancelEditOperateEventArgs innerArgs = new PhotoShowCancelEditOperateEventArgs();
                    innerArgs.EditManipulator = _currentEditManipulator;
                    innerArgs.EventArgs = _currentEditManipulatorEventArgs;
                    innerArgs.Action = PhotoShowCancelEditOperateAction.ControlEvent;
                    OnCancelEditOperateEvent(innerArgs);
                    _currentEditManipulator._startEventType = PhotoShowControlEventType.None;
                    _currentEditManipulatorEventArgs = null;
                    _currentEditManipulator = null;
                }
                else if (_currentEditManipulatorEventArgs._operateCompleted)
                {
                    // Order: the Completing notification, then OperateCompletedCallback, then the
                    // Completed notification carrying the callback's return value, then the reset.
                    // Completing listeners therefore run before the manipulator applies its
                    // result.
                    PhotoShowCompletingEditOperateEventArgs innerArgs1 = new PhotoShowCompletingEditOperateEventArgs();
                    innerArgs1.EditManipulator = _currentEditManipulator;
                    innerArgs1.EventArgs = _currentEditManipulatorEventArgs;
                    OnCompletingEditOperateEvent(innerArgs1);
                    object callbackResult = _currentEditManipulator.OperateCompletedCallback(this);
                    PhotoShowCompletedEditOperateEventArgs innerArgs2 = new PhotoShowCompletedEditOperateEventArgs();
                    innerArgs2.EditManipulator = _currentEditManipulator;
                    innerArgs2.EventArgs = _currentEditManipulatorEventArgs;
                    innerArgs2.CallbackResult = callbackResult;
                    OnCompletedEditOperateEvent(innerArgs2);
                    // Clearing both fields returns the control to the idle state, so the next
                    // event starts a new claim round against the whole manipulator array.
                    _currentEditManipulator._startEventType = PhotoShowControlEventType.None;
                    _currentEditManipulatorEventArgs = null;
                    _currentEditManipulator = null;
                }
            }

            // The roaming stage runs after the edit stage on every event, with a null or disabled
            // roam manipulator skipped entirely.
            if (_roamManipulator != null && _roamManipulator._enable)
            {
                // The event type is recorded even when roaming is disallowed, so the manipulator
                // always knows which event reached it last.
                _roamManipulator._currentEventType = eventType;
                if (allowRoam)
                {
                    // The start call is made only while no roam is active. The roam manipulator
                    // itself decides whether to begin by setting _isStart, which is checked right
                    // after the call.
                    if (!_roamManipulator._isStart)
                    {
                        roamManipulatorStartEvent(e);
                        if (_roamManipulator._isStart)
                        {
                            _roamManipulator._startEventType = eventType;
                        }
                    }
                    // The event that starts a roam also receives the stop call, mirroring the
                    // start-then-stop sequence used for edit manipulators. The stop call's return
                    // value feeds the repaint decision.
                    if (_roamManipulator._isStart)
                    {
                        update |= roamManipulatorStopEvent(e);
                    }
                    // Completion is checked on every allowed event, whether or not a stop call
                    // ran. Only the start event type is reset here. Clearing _isStart and
                    // _operateCompleted is left to the roam manipulator.
                    if (_roamManipulator._operateCompleted)
                    {
                        _roamManipulator.OperateCompletedCallback(this);
                        _roamManipulator._startEventType = PhotoShowControlEventType.None;
                    }
                }
                else
                {
                    // When the edit operation disallows roaming, a roam already in progress is
                    // aborted rather than left running, and the start type is cleared.
                    // AbortOperate is not called if no roam had started.
                    if (_roamManipulator._isStart)
                    {
                        _roamManipulator.AbortOperate();
                    }
                    _roamManipulator._startEventType = PhotoShowControlEventType.None;
                }
            }

            return update;
        }
        #endregion



        #region protected override void OnMouseDown(MouseEventArgs e)
        /// <summary>
        /// 触发MouseDown事件
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on press is what lets the keyboard handlers receive keys afterwards. It
            // runs before manipulator handling.
            Focus();
            var update = HandleEvent(e, PhotoShowControlEventType.MouseDown,
                t =>
                {
                    _roamManipulator.StartMouseDown(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseDown(this, t);
                },
                (a, b) => a.StartMouseDown(this, b),
                (a, b) => a.StopMouseDown(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            // The base method raises the public MouseDown event after the manipulators have run,
            // so external handlers see the view and operation state already updated.
            base.OnMouseDown(e);

            // Invalidate runs only when a manipulator reported a change, which avoids repainting
            // on every input event. The other handlers follow the same order.
            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseMove(MouseEventArgs e)
        /// <summary>
        /// 触发MouseMove事件
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Move events reach the current edit manipulator on every call while an operation is
            // active, which is how drags are tracked between press and release.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseMove,
                t =>
                {
                    _roamManipulator.StartMouseMove(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseMove(this, t);
                },
                (a, b) => a.StartMouseMove(this, b),
                (a, b) => a.StopMouseMove(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            base.OnMouseMove(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseUp(MouseEventArgs e)
        /// <summary>
        /// 触发MouseUp事件
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release normally ends drag-style operations. Whether it does is decided by the
            // manipulators through _operateCompleted or _cancelOperate during the stop calls.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseUp,
                t =>
                {
                    _roamManipulator.StartMouseUp(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseUp(this, t);
                },
                (a, b) => a.StartMouseUp(this, b),
                (a, b) => a.StopMouseUp(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            base.OnMouseUp(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseClick(MouseEventArgs e)
        /// <summary>
        /// 触发MouseClick事件
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // WinForms raises MouseClick after MouseUp, so a click reaches the manipulators as a
            // separate event after the release has already been handled.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseClick,
                t =>
                {
                    _roamManipulator.StartMouseClick(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseClick(this, t);
                },
                (a, b) => a.StartMouseClick(this, b),
                (a, b) => a.StopMouseClick(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            base.OnMouseClick(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseDoubleClick(MouseEventArgs e)
        /// <summary>
        /// 触发MouseDoubleClick事件
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            var update = HandleEvent(e, PhotoShowControlEventType.MouseDoubleClick,
                t =>
                {
                    _roamManipulator.StartMouseDoubleClick(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseDoubleClick(this, t);
                },
                (a, b) => a.StartMouseDoubleClick(this, b),
                (a, b) => a.StopMouseDoubleClick(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            base.OnMouseDoubleClick(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseWheel(MouseEventArgs e)
        /// <summary>
        /// 触发MouseWheel事件
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The edit args receive the full mouse data, including the wheel delta, through
            // UpdateData. Any zooming on the wheel is done by the manipulators, not by this
            // control.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseWheel,
                t =>
                {
                    _roamManipulator.StartMouseWheel(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopMouseWheel(this, t);
                },
                (a, b) => a.StartMouseWheel(this, b),
                (a, b) => a.StopMouseWheel(this, b),
                (a, b) =>
                {
                    b.UpdateData(this, a);
                }
            );
            base.OnMouseWheel(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseLeave(EventArgs e)
        /// <summary>
        /// 触发MouseLeave事件
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            // MouseLeave carries no position. The edit args are refreshed with the parameterless
            // UpdateData.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseLeave,
                t =>
                {
                    _roamManipulator.StartMouseLeave(this, e);
                },
                t =>
                {
                    return _roamManipulator.StopMouseLeave(this, e);
                },
                (a, b) => a.StartMouseLeave(this, b),
                (a, b) => a.StopMouseLeave(this, b),
                (a, b) =>
                {
                    b.UpdateData();
                }
            );
            base.OnMouseLeave(e);
            // The hover is cleared after the manipulators have run. The flag is forced to true so
            // the previously hovered element is redrawn in its normal state.
            if (_hoveredElement != null)
            {
                _hoveredElement = null;
                update = true;
            }

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseEnter(EventArgs e)
        /// <summary>
        /// 触发MouseEnter事件
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            // The roam delegates are no-ops and return false, so an Enter event can never start a
            // roam. The roam manipulator's current event type and completion check still run in
            // HandleEvent.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseEnter,
                t => { },
                t => false,
                (a, b) => a.StartMouseEnter(this, b),
                (a, b) => a.StopMouseEnter(this, b),
                (a, b) =>
                {
                    b.UpdateData();
                }
            );
            base.OnMouseEnter(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnMouseHover(EventArgs e)
        /// <summary>
        /// 触发MouseHover事件
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            // Hover events are offered only to edit manipulators, the same way as Enter events.
            // The roaming delegates do nothing.
            var update = HandleEvent(e, PhotoShowControlEventType.MouseHover,
                t => { },
                t => false,
                (a, b) => a.StartMouseHover(this, b),
                (a, b) => a.StopMouseHover(this, b),
                (a, b) =>
                {
                    b.UpdateData();
                }
            );
            base.OnMouseHover(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnClientSizeChanged(EventArgs e)
        /// <summary>
        /// 触发ClientSizeChanged事件
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            // A resize is offered to the edit manipulators first, like any input, so an active
            // operation can react to the new client size.
            var update = HandleEvent(e, PhotoShowControlEventType.ClientSizeChanged,
                t => { },
                t => false,
                (a, b) => a.StartClientSizeChanged(this, b),
                (a, b) => a.StopClientSizeChanged(this, b),
                (a, b) =>
                {
                    b.UpdateData();
                }
            );
            base.OnClientSizeChanged(e);
            // A layout that was deferred because the client area was empty is applied on the first
            // resize that gives it a positive width and height. Once applied, later resizes keep
            // the current view.
            if (_layoutModePending && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                ResetLayoutMode();
                update = true;
            }

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnKeyDown(KeyEventArgs e)
        /// <summary>
        /// 触发KeyDown事件
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            var update = HandleEvent(e, PhotoShowControlEventType.KeyDown,
                t =>
                {
                    _roamManipulator.StartKeyDown(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopKeyDown(this, t);
                },
                (a, b) => a.StartKeyDown(this, b),
                (a, b) => a.StopKeyDown(this, b),
                (a, b) =>
                {
                    // Only KeyData, the key code combined with its modifier flags, is copied into
                    // the edit args.
                    b.UpdateData(a.KeyData);
                }
            );
            base.OnKeyDown(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnKeyUp(KeyEventArgs e)
        /// <summary>
        /// 触发KeyUp事件
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            var update = HandleEvent(e, PhotoShowControlEventType.KeyUp,
                t =>
                {
                    _roamManipulator.StartKeyUp(this, t);
                },
                t =>
                {
                    return _roamManipulator.StopKeyUp(this, t);
                },
                (a, b) => a.StartKeyUp(this, b),
                (a, b) => a.StopKeyUp(this, b),
                (a, b) =>
                {
                    b.UpdateData(a.KeyData);
                }
            );
            base.OnKeyUp(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnKeyPress(KeyPressEventArgs e)
        /// <summary>
        /// 触发KeyPress事件
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var update = HandleEvent(e, PhotoShowControlEventType.KeyPress,
                t => { },
                t => false,
                (a, b) => a.StartKeyPress(this, b),
                (a, b) => a.StopKeyPress(this, b),
                (a, b) =>
                {
                    // KeyPress supplies the typed character rather than a key code, and the roam
                    // manipulator is not involved.
                    b.UpdateData(a.KeyChar);
                }
            );
            base.OnKeyPress(e);

            if (update) Invalidate();
        }
        #endregion



        #region protected override void OnPaintBackground(PaintEventArgs pevent)
        /// <summary>
        /// 触发PaintBackground事件
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The background object paints the area behind the image. Because painting is double
            // buffered, this fill and the image appear together.
            if (_background != null)
            {
                _background.DrawBackground(this, pevent);
            }
            else
            {
                pevent.Graphics.Clear(BackColor);
            }
        }
        #endregion



        #region protected override void OnPaint(PaintEventArgs e)
        /// <summary>
        /// 触发Paint事件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Both modes are applied on every paint, so the properties take effect on the next
            // repaint without any other state to reset.
            g.SmoothingMode = _smoothingMode;
            g.InterpolationMode = _interpolationMode;

            // The clip rectangle extends 5 pixels past each edge of the control. With a width of
            // 800 it runs from client x -5 to 805, so content straddling the border is still
            // drawn.
            double clipClientRight = Width + _clipClientRight;
            double clipClientBottom = Height + _clipClientBottom;
            PhotoShowRendererClip renderClip = new PhotoShowRendererClip();
            renderClip._clipClientLeft = _clipClientLeft;
            renderClip._clipClientTop = _clipClientTop;
            renderClip._clipClientRight = clipClientRight;
            renderClip._clipClientBottom = clipClientBottom;
            // The client clip corners are converted to logical coordinates, so the image and the
            // elements can be tested against the visible area in their own units.
            ClientToLogic(_clipClientLeft, _clipClientTop, out renderClip._clipLogicLeft, out renderClip._clipLogicTop);
            ClientToLogic(clipClientRight, clipClientBottom, out renderClip._clipLogicRight, out renderClip._clipLogicBottom);

            if (_image != null)
            {
                // The image occupies the logical rectangle from (0,0) to its pixel size. A null
                // intersection is treated as no visible part, and the image draw is skipped.
                Rectd renderRect = renderClip.LogicIntersect(0, 0, _imageWidth, _imageHeight);
                if (renderRect != null)
                {
                    double rendererLeft, rendererTop;
                    LogicToClient(renderRect.Left, renderRect.Top, out rendererLeft, out rendererTop);
                    double rendererRight, rendererBottom;
                    LogicToClient(renderRect.Right, renderRect.Bottom, out rendererRight, out rendererBottom);
                    // Reduced copies are used only when zoomed out below 0.75. At that point many
                    // source pixels map to one screen pixel, and a smaller copy cuts the drawing
                    // cost.
                    if (_hasMipmapImage && _zoomFactor < 0.75)
                    {
                        // The target is the image's larger side at the current zoom. For example,
                        // an 8000-pixel image at zoom 0.1 gives 800. The levels are 8000, 4000 and
                        // 2000 (with a lower limit of 1024), so index 2, the 2000-pixel copy, is
                        // chosen.
                        double zoomMaxImgSize = _imageMaxSize * _zoomFactor;
                        int mipmapIndex = FindMipmapImageIndex(zoomMaxImgSize);
                        Image mipmapImg = _mipmapImages[mipmapIndex];
                        int mipmapImgWidth = mipmapImg.Width;
                        int mipmapImgHeight = mipmapImg.Height;

                        // The visible logical rectangle is scaled into the chosen copy's pixel
                        // space, separately per axis. Logical left 400 on an 8000-wide image
                        // becomes 100 on a 2000-wide copy.
                        double mipmapLeft = renderRect.Left * mipmapImgWidth / _imageWidth;
                        double mipmapTop = renderRect.Top * mipmapImgHeight / _imageHeight;
                        double mipmapRight = renderRect.Right * mipmapImgWidth / _imageWidth;
                        double mipmapBottom = renderRect.Bottom * mipmapImgHeight / _imageHeight;
                        g.DrawImage(mipmapImg, RectangleF.FromLTRB((float)rendererLeft, (float)rendererTop, (float)rendererRight, (float)rendererBottom), RectangleF.FromLTRB((float)mipmapLeft, (float)mipmapTop, (float)mipmapRight, (float)mipmapBottom), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        // At full resolution the source rectangle equals the logical rectangle,
                        // because logical units are the image's own pixels.
                        g.DrawImage(_image, RectangleF.FromLTRB((float)rendererLeft, (float)rendererTop, (float)rendererRight, (float)rendererBottom), RectangleF.FromLTRB((float)renderRect.Left, (float)renderRect.Top, (float)renderRect.Right, (float)renderRect.Bottom), GraphicsUnit.Pixel);
                    }
                }
            }

            // While a manipulator that implements IPhotoShowEditManipulatorAssociateElement is
            // current, the elements it reports as associated are left out of the normal pass. The
            // manipulator's own Renderer still runs afterwards.
            if (_currentEditManipulator != null && _currentEditManipulator is IPhotoShowEditManipulatorAssociateElement)
            {
                IPhotoShowEditManipulatorAssociateElement associateElement = (IPhotoShowEditManipulatorAssociateElement)_currentEditManipulator;
                // Elements are drawn in collection order, so later additions are painted over
                // earlier ones. Invisible elements are skipped, and the hovered one uses its hover
                // renderer.
                foreach (PhotoShowElement element in _elements)
                {
                    if (element._visible && !associateElement.IsAssociateElement(element))
                    {
                        if (element == _hoveredElement)
                        {
                            element.HoveredRenderer(this, e, renderClip);
                        }
                        else
                        {
                            element.NormalRenderer(this, e, renderClip);
                        }
                    }
                }
            }
            else
            {
                foreach (PhotoShowElement element in _elements)
                {
                    if (element._visible)
                    {
                        if (element == _hoveredElement)
                        {
                            element.HoveredRenderer(this, e, renderClip);
                        }
                        else
                        {
                            element.NormalRenderer(this, e, renderClip);
                        }
                    }
                }
            }

            // The active manipulator is painted last, on top of the image and all elements.
            if (_currentEditManipulatorEventArgs != null && _currentEditManipulatorEventArgs._canOperate)
            {
                _currentEditManipulator.Renderer(this, e, renderClip);
            }

            base.OnPaint(e);
        }
        #endregion



        #region protected internal int FindMipmapImageIndex(double zoomMaxImgSize)
        /// <summary>
        /// 查找最接近缩放比的图片索引
        /// </summary>
        /// <param name="zoomMaxImgSize">缩放后的最大图片尺寸</param>
        protected internal int FindMipmapImageIndex(double zoomMaxImgSize)
        {
            // Linear search for the level whose larger side is nearest the target. On a tie, the
            // strict comparison keeps the earlier, larger copy. The array must not be empty, which
            // holds because OnPaint calls this only when _hasMipmapImage is set.
            int length = _mipmapImgMaxSizes.Length;
            double zoomMinSub = Math.Abs(zoomMaxImgSize - _mipmapImgMaxSizes[0]);
            int index = 0;
            for (int i = 1; i < length; i++)
            {
                double zoomLengthSub = Math.Abs(zoomMaxImgSize - _mipmapImgMaxSizes[i]);
                if (zoomLengthSub < zoomMinSub)
                {
                    zoomMinSub = zoomLengthSub;
                    index = i;
                }
            }
            return index;
        }
        #endregion



        #region protected internal virtual void ResetZoom(double x, double y, double zoomFactor)
        /// <summary>
        /// 以指定的客户端坐标为缩放点缩放到目标倍率
        /// </summary>
        /// <param name="x">客户端x坐标</param>
        /// <param name="y">客户端y坐标</param>
        /// <param name="zoomFactor">目标倍率</param>
        protected internal virtual void ResetZoom(double x, double y, double zoomFactor)
        {
            // The target is clamped before anything else, so the anchor math below always uses a
            // factor within the bounds.
            if (zoomFactor > _maxZoomFactor)
            {
                zoomFactor = _maxZoomFactor;
            }
            else if (zoomFactor < _minZoomFactor)
            {
                zoomFactor = _minZoomFactor;
            }
            // The logical point under the anchor must not move: x / old - oldOffset = x / new -
            // newOffset. For example, at x = 100, old zoom 1 and offset 0 the logic point is 100.
            // At zoom 2 the offset becomes 50 - 100 + 0 = -50, and 100 / 2 + 50 = 100 again.
            double offsetX1 = x / _zoomFactor;
            double offsetY1 = y / _zoomFactor;
            _zoomFactor = zoomFactor;
            _offsetX = x / _zoomFactor - offsetX1 + _offsetX;
            _offsetY = y / _zoomFactor - offsetY1 + _offsetY;
        }
        #endregion



        #region protected internal virtual void ResetLayoutMode()
        /// <summary>
        /// 重置布局模式
        /// </summary>
        protected internal virtual void ResetLayoutMode()
        {
            // The pending flag is cleared first, and set again below only if the client area is
            // still empty, so a stale deferral never survives a successful layout.
            _layoutModePending = false;
            // Without an image, or with layout None, the view falls back to identity: zoom 1 and
            // no offset, so logical and client coordinates coincide.
            if (_image == null || _layoutMode == PhotoShowLayoutMode.None)
            {
                _zoomFactor = 1;
                _offsetX = 0;
                _offsetY = 0;
            }
            else if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                // Zoom and offsets are left untouched. OnClientSizeChanged applies the layout once
                // the control has a real size.
                _layoutModePending = true;
            }
            else if (_layoutMode == PhotoShowLayoutMode.Center)
            {
                Size clientSize = ClientSize;
                double clientWidth = clientSize.Width;
                double clientHeight = clientSize.Height;
                _zoomFactor = 1;
                // Center mode keeps the image at its pixel size and splits the spare space evenly.
                // With a client width of 800 and an image width of 600, the offset is 100. When
                // the image is larger, the offset goes negative and the image's center still lands
                // at the client's center.
                _offsetX = (clientWidth - _imageWidth) * 0.5;
                _offsetY = (clientHeight - _imageHeight) * 0.5;
            }
            else if (_layoutMode == PhotoShowLayoutMode.Zoom)
            {
                Size clientSize = ClientSize;
                double clientWidth = clientSize.Width;
                double clientHeight = clientSize.Height;
                // Fit mode uses the smaller of the two axis ratios, so the whole image fits. For
                // example, a 1600x800 image in an 800x600 client gives wr 0.5 and hr 0.75, so the
                // zoom is 0.5 with offset Y (600 / 0.5 - 800) * 0.5 = 200, a 100-pixel margin on
                // screen.
                double wr = clientWidth / _imageWidth;
                double hr = clientHeight / _imageHeight;
                if (wr > hr)
                {
                    _zoomFactor = hr;
                    _offsetY = 0;
                    _offsetX = (clientWidth / _zoomFactor - _imageWidth) * 0.5;
                }
                else
                {
                    _zoomFactor = wr;
                    _offsetX = 0;
                    _offsetY = (clientHeight / _zoomFactor - _imageHeight) * 0.5;
                }
            }
        }
        #endregion



        #region protected internal virtual bool ResetLogicRect(double left, double top, double right, double bottom, double minLogicWidth, double minLogicHeight)
        /// <summary>
        /// 自动依宽高高的大小缩放逻辑矩形区域填满客户端
        /// <para>重置后的值：客户端宽高除以逻辑矩形宽高的值较大的填满客户端,其它轴尽量填满缩放后居中显示</para>
        /// </summary>
        /// <param name="left">逻辑矩形左侧</param>
        /// <param name="top">逻辑矩形顶部</param>
        /// <param name="right">逻辑矩形右侧</param>
        /// <param name="bottom">逻辑矩形底部</param>
        /// <param name="minLogicWidth">逻辑矩形最小宽度</param>
        /// <param name="minLogicHeight">逻辑矩形最小高度</param>
        protected internal virtual bool ResetLogicRect(double left, double top, double right, double bottom, double minLogicWidth, double minLogicHeight)
        {
            // The rectangle is rejected when it is smaller than the minimum on either axis, which
            // also covers inverted rectangles, or when the client is empty. This avoids a huge or
            // negative zoom and a division by zero.
            double logicWidth = right - left;
            double logicHeight = bottom - top;
            if (logicWidth < minLogicWidth || logicHeight < minLogicHeight || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return false;
            }
            else
            {
                Size clientSize = ClientSize;
                double clientWidth = clientSize.Width;
                double clientHeight = clientSize.Height;
                double wr = clientWidth / logicWidth;
                double hr = clientHeight / logicHeight;
                // The smaller ratio wins so the whole rectangle fits, and the other axis is
                // centered. A rectangle from 100 to 300 by 50 to 150 in an 800x600 client gives wr
                // 4 and hr 6, so the zoom is 4, offset X -100, and offset Y (600 / 4 - 100) * 0.5
                // - 50 = -25.
                if (wr > hr)
                {
                    _zoomFactor = hr;
                    _offsetY = -top;
                    _offsetX = (clientWidth / _zoomFactor - logicWidth) * 0.5 - left;
                }
                else
                {
                    _zoomFactor = wr;
                    _offsetX = -left;
                    _offsetY = (clientHeight / _zoomFactor - logicHeight) * 0.5 - top;
                }
                return true;
            }
        }
        #endregion



        #region protected internal virtual void ResetImage(Image image)
        /// <summary>
        /// 重置原始图片及相关集合
        /// </summary>
        /// <param name="image">原始图片</param>
        protected internal virtual void ResetImage(Image image)
        {
            // The previous reduced copies are disposed. The first level is the original image
            // itself and is skipped, so the caller's image stays undisposed. The control owns only
            // the copies it created.
            if (_hasMipmapImage)
            {
                foreach (Image mipmapImage in _mipmapImages)
                {
                    if (mipmapImage != _image)
                    {
                        mipmapImage.Dispose();
                    }
                }
            }

            // A null image resets every image-derived field, so OnPaint draws no image and
            // ResetLayoutMode falls back to identity.
            if (image == null)
            {
                _image = null;
                _imageWidth = 0;
                _imageHeight = 0;
                _imageMaxSize = 0;
                _hasMipmapImage = false;
                _mipmapImages = null;
                _mipmapImgMaxSizes = null;
            }
            else
            {
                _image = image;
                _imageWidth = image.Width;
                _imageHeight = image.Height;
                _imageMaxSize = Math.Max(_imageWidth, _imageHeight);

                List<Image> mipmapList = new List<Image>();
                List<int> mipmapImgMaxSizeList = new List<int>();
                // The threshold gates the whole list. A smaller image gets no levels and is always
                // drawn at full resolution.
                if (_imageMaxSize >= _mipmapThreshold)
                {
                    // p is the divisor for the current level and i the halved larger side, so both
                    // double and halve together. A 5000x3000 image with a limit of 1024 gives 5000
                    // (the original), 2500x1500 and 1250x750, and stops at 625.
                    int p = 1;
                    for (int i = _imageMaxSize; i >= _mipmapLoworLimit; i >>= 1)
                    {
                        if (p == 1)
                        {
                            mipmapList.Add(_image);
                            // The first level reuses the original image, and its recorded size
                            // equals _imageMaxSize.
                            mipmapImgMaxSizeList.Add(i);
                        }
                        else
                        {
                            // Integer division rounds down, and each side is clamped to at least 1
                            // pixel, so a thin image still yields a valid bitmap.
                            int width = _imageWidth / p;
                            int height = _imageHeight / p;
                            if (width < 1)
                            {
                                width = 1;
                            }
                            if (height < 1)
                            {
                                height = 1;
                            }
                            // The Bitmap(Image, int, int) constructor draws a new resized copy.
                            // The control owns it until the next ResetImage disposes it.
                            Image mipmapImg = new Bitmap(_image, width, height);
                            mipmapList.Add(mipmapImg);
                            // The actual larger side of the copy is recorded, not i. With rounding
                            // it can differ from i, and FindMipmapImageIndex compares against
                            // these stored values.
                            mipmapImgMaxSizeList.Add(Math.Max(width, height));
                        }
                        p <<= 1;
                    }
                }
                // An empty list occurs when the threshold rejected the image or its larger side is
                // already below the lower limit. Paint then uses the original image only.
                if (mipmapList.Count > 0)
                {
                    _hasMipmapImage = true;
                    _mipmapImages = mipmapList.ToArray();
                    _mipmapImgMaxSizes = mipmapImgMaxSizeList.ToArray();
                }
                else
                {
                    _hasMipmapImage = false;
                    _mipmapImages = null;
                    _mipmapImgMaxSizes = null;
                }
            }
        }
        #endregion



        #region public sealed class ElementCollection : System.Collections.Generic.IEnumerable<PhotoShowElement>
        /// <summary>
        /// 物件集合
        /// </summary>
        public sealed class ElementCollection : IEnumerable<PhotoShowElement>
        {
            #region const fields
            /// <summary>
            /// Starting capacity of the backing array. It grows only when an add would exceed it.
            /// </summary>
            private const int INIT_CAPACITY = 4;
            #endregion



            #region internal fields
            /// <summary>
            /// Stored by the constructor. The collection's own methods never read it, so changes
            /// made through them do not repaint the owner.
            /// </summary>
            internal PhotoShowControl _owner;
            /// <summary>
            /// Number of live items. Slots from _size up to _capacity are kept null so they release
            /// their references.
            /// </summary>
            internal int _size;
            internal PhotoShowElement[] _items = new PhotoShowElement[INIT_CAPACITY];
            internal int _capacity = INIT_CAPACITY;
            #endregion



            #region ctors
            /// <summary>
            /// 创建一个物件集合
            /// </summary>
            /// <param name="owner">PhotoShowControl</param>
            internal ElementCollection(PhotoShowControl owner)
            {
                _owner = owner;
            }
            #endregion



            #region public int Count
            /// <summary>
            /// 获取元素数量
            /// </summary>
            public int Count
            {
                get
                {
                    return _size;
                }
            }
            #endregion



            #region public IEnumerable<PhotoShowElement> ReverseEnumerator()
            /// <summary>
            /// 创建一个反序枚举器
            /// </summary>
            public IEnumerable<PhotoShowElement> ReverseEnumerator()
            {
                // Yields from the last added element to the first, the reverse of the painting
                // order. The live _items and _size are read at each step, so changes made during
                // iteration are not detected.
                for (int i = _size - 1; i >= 0; i--)
                {
                    yield return _items[i];
                }
            }
            #endregion



            #region public void Add(PhotoShowElement element)
            /// <summary>
            /// 追加元素
            /// </summary>
            /// <param name="element">元素</param>
            public void Add(PhotoShowElement element)
            {
                // Capacity is ensured before writing, so _items[_size] is always a valid slot.
                // Null elements are stored as given.
                int num = _size + 1;
                EnsureCapacity(num);
                _items[_size] = element;
                _size = num;
            }
            #endregion



            #region public void AddRange(IEnumerable<PhotoShowElement> elements)
            /// <summary>
            /// 批量追加元素
            /// </summary>
            /// <param name="elements">元素集合</param>
            public void AddRange(IEnumerable<PhotoShowElement> elements)
            {
                // A source that implements ICollection is copied in one CopyTo call after a single
                // capacity check. Any other sequence is added one element at a time, with growth
                // as needed.
                ICollection<PhotoShowElement> collection = elements as ICollection<PhotoShowElement>;
                if (collection != null)
                {
                    int count = collection.Count;
                    if (count > 0)
                    {
                        int num = _size + count;
                        EnsureCapacity(num);
                        // CopyTo writes straight into the backing array, starting at the first
                        // free slot.
                        collection.CopyTo(_items, _size);
                        _size = num;
                    }
                }
                else
                {
                    foreach (PhotoShowElement element in elements)
                    {
                        Add(element);
                    }
                }
            }
            #endregion



            #region public void Clear()
            /// <summary>
            /// 清空集合
            /// </summary>
            public void Clear()
            {
                // Clearing an empty collection does nothing. Otherwise the used slots are nulled
                // so the removed elements can be collected. Capacity is not reduced.
                if (_size == 0)
                {
                    return;
                }
                else
                {
                    Array.Clear(_items, 0, _size);
                    _size = 0;
                }
            }
            #endregion



            #region public int RemoveAll(Predicate<PhotoShowElement> match)
            /// <summary>
            /// 从集合中删除符合指定条件的元素
            /// </summary>
            /// <param name="match">条件</param>
            /// <returns>移除元素的数量</returns>
            public int RemoveAll(Predicate<PhotoShowElement> match)
            {
                // A null predicate throws before any element is touched.
                if (match == null)
                {
                    throw new ArgumentNullException("match");
                }
                // Skips the leading run of elements that are kept. If none match, the method
                // returns 0 without moving anything.
                int freeIndex = 0;
                while (freeIndex < _size && !match(_items[freeIndex]))
                {
                    freeIndex++;
                }
                if (freeIndex >= _size)
                {
                    return 0;
                }
                // Stable compaction: each kept element is moved left into freeIndex, preserving
                // order. For example, removing B and C from [A, B, C, D] copies D into slot 1,
                // clears slots 2 and 3, and returns 2.
                int current = freeIndex + 1;
                while (current < _size)
                {
                    // Consecutive matches are skipped without being copied. The outer condition
                    // ends the loop when a run of matches reaches the end.
                    while (current < _size && match(_items[current]))
                    {
                        current++;
                    }
                    if (current < _size)
                    {
                        _items[freeIndex++] = _items[current++];
                    }
                }
                // The slots vacated at the end are nulled so removed elements release their
                // references. The count removed is the old size minus the new one.
                Array.Clear(_items, freeIndex, _size - freeIndex);
                int result = _size - freeIndex;
                _size = freeIndex;
                return result;
            }
            #endregion



            #region private void EnsureCapacity(int min)
            /// <summary>
            /// 确保集合容量大小能满足未来元素增加的需要
            /// </summary>
            /// <param name="min">确保的最小容量</param>
            private void EnsureCapacity(int min)
            {
                // Growth happens only when the required count exceeds the current capacity. The
                // new size is what MathUtil.NextPow2 returns for that count, and the first _size
                // items are copied into the new array.
                if (min > _capacity)
                {
                    _capacity = MathUtil.NextPow2(min);
                    PhotoShowElement[] copy = new PhotoShowElement[_capacity];
                    Array.Copy(_items, copy, _size);
                    _items = copy;
                }
            }
            #endregion



            #region public IEnumerator<PhotoShowElement> GetEnumerator()
            /// <summary>
            /// 创建一个顺序枚举器
            /// </summary>
            public IEnumerator<PhotoShowElement> GetEnumerator()
            {
                // Both the generic and non-generic enumerators use the same iterator, so foreach,
                // including the one in OnPaint, sees elements in insertion order.
                return Enumerator();
            }
            #endregion



            #region IEnumerator System.Collections.IEnumerable.GetEnumerator()
            /// <summary>
            /// 创建一个顺序枚举器
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return Enumerator();
            }
            #endregion



            #region private IEnumerator<PhotoShowElement> Enumerator()
            /// <summary>
            /// 创建一个顺序枚举器
            /// </summary>
            private IEnumerator<PhotoShowElement> Enumerator()
            {
                // The live fields are read at each step with no version check, so elements added
                // during enumeration are visited and removals shift later elements.
                for (int i = 0; i < _size; i++)
                {
                    yield return _items[i];
                }
            }
            #endregion
        }
        #endregion
    }
}
