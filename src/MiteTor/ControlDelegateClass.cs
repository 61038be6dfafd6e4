/*
 * Static helpers let code on a worker thread change WinForms controls by routing each change to
 * the thread that owns the control. Each public method takes the target control as object plus one
 * or two values. Where it uses a value, it first converts it on the calling thread, so a bad value
 * fails before any marshalling. It then checks InvokeRequired: when true it wraps itself in its
 * class's private delegate and calls Control.Invoke, which blocks until the same method runs again
 * on the owning thread, where the property or collection is changed directly. The StatusStrip
 * helpers take the strip and one of its items, check that the item is in the strip's Items by
 * Name, and marshal through the strip; failures reach callers as plain System.Exception objects
 * that carry only a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MiteTor
{    
    /// <summary>
    /// 该类的作用是用来解决跨线程调用控件问题
    /// 目前该类已经包含如下内类：Button、TextBox、
    /// Lable、TableLayoutPanel、ProgressBar、StatusStrip、
    /// TabControl、ListView
    /// 该类调用是只需要直接调用类名就可以了，如：ButtonDelegateClass.SetText(類型對象,屬性值);
    /// </summary>
    public static class ControlDelegateClass
    {    
        /// <summary>
        /// 该类的作用是用于委托访问Button类属性
        /// 如：SetText属性
        /// </summary>
        public static class ButtonDelegateClass
        {    
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对button类型对象Text的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            /// 示例App.Jalratix.Setcategory_add_btn.Text = "编 辑";
            public static void SetText(object type, object value)
            {    
                // Placeholder only; it is replaced by the converted value or the method leaves
                // through the throw below.
                string tmpValue = string.Empty;

                try
                {    
                    // The conversion runs on the calling thread, so a null value throws
                    // NullReferenceException here before any marshalling. A number such as 5
                    // becomes "5".
                    tmpValue = value.ToString();
                }
                catch (Exception error)
                {    
                    // This rethrows a plain Exception with only the original message, which drops
                    // the exception type and stack trace, so callers can only catch Exception.
                    throw new Exception(error.Message);
                }

                try
                {    
                    // `as` gives null for anything that is not a Button. That null then throws on
                    // InvokeRequired and lands in the catch below, which is how a wrong target
                    // type gets reported.
                    Button button = type as Button;
                    // This is true when the caller is not on the thread that created the button's
                    // handle. It is false when the handle does not exist yet, and then the
                    // assignment below runs on the caller's thread.
                    if (button.InvokeRequired)
                    {    
                        GetValue getValue = new GetValue(SetText);
                        // Invoke blocks this thread until SetText runs again on the UI thread with
                        // the original, unconverted value. There InvokeRequired is false, so the
                        // recursion stops after one level.
                        button.Invoke(getValue, type, value);
                    }
                    else
                    {    
                        button.Text = tmpValue;
                    }
                }
                catch
                {    
                    // The bare catch replaces any exception raised in the block with this
                    // wrong-type message, including one thrown by the UI-thread run or the
                    // property setter.
                    throw new Exception("错误：ButtonDelegateClass委托类只能委托调用[Button]类型的对象");
                }

            }

            /// <summary>
            /// 设置是否可用
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetEnable(object type, object value)
            {
                bool enable = false;

                try
                {
                    // Convert.ToBoolean accepts a bool, a number (3 gives true, 0 gives false) or
                    // the text "True"/"False" in any case. A null gives false, and "yes" throws
                    // FormatException.
                    enable = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    Button button = type as Button;
                    if (button.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetEnable);
                        // The raw value is forwarded, not enable, so the conversion runs a second
                        // time on the UI thread before the assignment.
                        button.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // A disabled button shows greyed out and ignores clicks until it is
                        // enabled again.
                        button.Enabled = enable;
                    }
                }
                catch
                {
                    throw new Exception("错误：ButtonDelegateClass委托类只能委托调用[Button]类型的对象");
                }

            }


            public static void SetForeColor(object type, object value)
            {
                Color foreColor = Color.Black;

                try
                {
                    // This is an unbox, so it needs a boxed Color. A null throws
                    // NullReferenceException and a string such as "Red" throws
                    // InvalidCastException, and both are rethrown as plain Exception.
                    foreColor = (Color)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    Button button = type as Button;
                    if (button.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetForeColor);
                        // As in SetText, the second run on the owning thread repeats the unbox and
                        // then assigns ForeColor.
                        button.Invoke(getValue, type, value);
                    }
                    else
                    {
                        button.ForeColor = foreColor;
                    }
                }
                catch
                {
                    throw new Exception("错误：ButtonDelegateClass委托类只能委托调用[Button]类型的对象");
                }
            }

            public static void SetImage(object type,object value)
            {
                Image image = null;

                try
                {
                    // This is a reference cast, so null passes and removes the button's image. Any
                    // object that is not an Image throws InvalidCastException.
                    image = (Image)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    Button button = type as Button;
                    if (button.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetImage);
                        button.Invoke(getValue, type, value);
                    }
                    else
                    {
                        button.Image = image;
                    }
                }
                catch
                {
                    throw new Exception("错误：ButtonDelegateClass委托类只能委托调用[Button]类型的对象");
                }
            }


            /// <summary>
            /// The delegate matches the (object, object) signature that every setter in this class
            /// shares, so each one can pass itself to Control.Invoke. It is private to this nested
            /// class, so each sibling class declares its own.
            /// </summary>
            private delegate void GetValue(object type, object value);

        }


        /// <summary>
        /// 该类的作用是用于委托访问TextBox类属性
        /// 如：SetText属性
        /// </summary>
        public static class TextBoxDelegateClass
        {
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对TextBox类型对象Text的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            /// 示例ControlDelegateClass.TextBoxDelegateClass.SetText(参数1,参数2);
            public static void SetText(object type, object value)
            {    
                string tmpValue = string.Empty;

                try
                {
                    // As with the button, a null value fails here on the calling thread, while any
                    // non-null object is turned into text through its own ToString.
                    tmpValue = value.ToString();
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {    
                    // A target that is not a TextBox becomes null and throws on InvokeRequired.
                    // The catch below turns that into the TextBoxDelegateClass error.
                    TextBox name_tb = type as TextBox;
                    if (name_tb.InvokeRequired)
                    {    
                        GetValue getValue = new GetValue(SetText);
                        // The rerun on the owning thread converts again and then assigns Text.
                        // Assigning Text replaces the whole contents rather than appending.
                        name_tb.Invoke(getValue, type, value);
                    }
                    else
                    {    
                        name_tb.Text = tmpValue;
                    }
                }
                catch
                {    
                    // Any failure in the block gets this message, including one from the UI-thread
                    // run.
                    throw new Exception("错误：TextBoxDelegateClass委托类只能委托调用[TextBox]类型的对象");
                }

            }

            /// <summary>
            /// 设置控件是否是只读属性
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetReadOnly(object type, object value)
            {
                bool READ = false;

                try
                {
                    // Unlike the Convert.ToBoolean setters, this is an unbox, so only a boxed bool
                    // works. The string "true" or the int 1 throws InvalidCastException.
                    READ = (bool)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    TextBox textBox = type as TextBox;
                    if (textBox.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetReadOnly);
                        textBox.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // ReadOnly stops the user from editing, but Text can still be set in code,
                        // for example through SetText above.
                        textBox.ReadOnly = READ;
                    }
                }
                catch
                {
                    throw new Exception("错误：TextBoxDelegateClass委托类只能委托调用[TextBox]类型的对象");
                }
            }

            private delegate void GetValue(object type, object value);

        }
        
        /// <summary>
        /// 该类的作用是用于委托访问Lable类属性
        /// 如：SetText属性,Update方法
        /// </summary>
        public static class LableDelegateClass
        {
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对lable类型对象Text的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetText(object type, object value)
            {    
                string tmpValue = string.Empty;

                try
                {
                    // A null value fails here on the caller's thread, so no marshalling happens
                    // for it.
                    tmpValue = value.ToString();
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    // A non-Label target becomes null and throws at InvokeRequired, which leads to
                    // the LabelDelegateClass error in the catch.
                    Label lable = type as Label;
                    if (lable.InvokeRequired)
                    {
                        GetValue stxValue = new GetValue(SetText);
                        // The rerun on the label's owning thread repeats the conversion and then
                        // sets Text.
                        lable.Invoke(stxValue, type, value);
                    }
                    else
                    {
                        lable.Text = tmpValue;
                    }
                }
                catch
                {
                    throw new Exception("错误：LabelDelegateClass委托类只能委托调用[Label]类型的对象");
                }

            }

            /// <summary>
            /// 设置函数更新
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void Update(object type, object value)
            {
                try
                {
                    // value is never read in this method. It exists only so the method fits the
                    // two-argument delegate and can pass itself to Invoke.
                    Label lable = type as Label;
                    if (lable.InvokeRequired)
                    {
                        GetValue stxValue = new GetValue(Update);
                        lable.Invoke(stxValue, type, value);
                    }
                    else
                    {
                        // Control.Update paints any region already invalidated right away instead
                        // of waiting for the message loop. A new Text therefore shows even while
                        // the UI thread stays busy after this call.
                        lable.Update();
                    }
                }
                catch
                {
                    throw new Exception("错误：LabelDelegateClass委托类只能委托调用[Label]类型的对象");
                }
            }

            private delegate void GetValue(object type, object value);


        }
        
        /// <summary>
        /// 该类的作用是用于委托访问TableLayoutPanel类属性
        /// 如：SetVisible属性
        /// </summary>
        public static class TableLayoutPanelDelegateClass
        {
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对TableLayoutPanel类型对象Visible的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetVisible(object type, object value)
            {
                bool visible = false;

                try
                {
                    // This uses the same Convert.ToBoolean rules as the button's SetEnable: null
                    // gives false, numbers are true when nonzero, and "True"/"False" strings
                    // parse.
                    visible = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    TableLayoutPanel tableLayoutPanel = type as TableLayoutPanel;
                    // A target that is not a TableLayoutPanel becomes null and throws here, which
                    // leads to the panel-specific message below.
                    if (tableLayoutPanel.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetVisible);
                        tableLayoutPanel.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // Hiding the panel also hides every control placed inside it, because they
                        // are laid out within it.
                        tableLayoutPanel.Visible = visible;
                    }
                }
                catch
                {
                    throw new Exception("错误：TableLayoutPanelDelegateClass委托类只能委托调用[TableLayoutPanel]类型的对象");
                }
            }

            /// <summary>
            /// This class keeps its own private copy of the two-argument delegate shape that its
            /// only setter needs.
            /// </summary>
            private delegate void GetValue(object type, object value);


        }
        
        /// <summary>
        /// 该类的作用是用于委托访问ProgressBar类属性
        /// 如：SetValue属性
        /// </summary>
        public static class ProgressBarDelegateClass
        {
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ProgressBar类型对象Value的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetValue(object type, object value)
            {
                int tmpValue = 0;

                try
                {
                    // Convert.ToInt32 takes numbers, numeric strings and null (which gives 0).
                    // Fractions round to the nearest even number, so 2.5 gives 2 and 3.5 gives 4,
                    // and "abc" throws FormatException.
                    tmpValue = System.Convert.ToInt32(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ProgressBar progressBar = type as ProgressBar;
                    if (progressBar.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetValue);
                        // The second run on the owning thread converts the raw value again and
                        // then assigns it.
                        progressBar.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // Value must lie within Minimum..Maximum. With a Maximum of 100, the value
                        // 150 throws ArgumentOutOfRangeException, and the catch below reports that
                        // as the wrong-type error. When changing the range, call SetMaximum or
                        // SetMinimum before SetValue.
                        progressBar.Value = tmpValue;
                    }
                }
                catch
                {
                    throw new Exception("错误：ProgressBarDelegateClass委托类只能委托调用[ProgressBar]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ProgressBar类型对象Maximum的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetMaximum(object type, object value)
            {
                int tmpValue = 0;

                try
                {
                    // The same conversion rules as SetValue apply, so "200" gives 200 and null
                    // gives 0.
                    tmpValue = System.Convert.ToInt32(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ProgressBar progressBar = type as ProgressBar;
                    if (progressBar.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetMaximum);
                        progressBar.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // Changing Maximum also changes how full a given Value looks. For example,
                        // Value 50 fills half of a 0..100 bar but a quarter of a 0..200 bar.
                        progressBar.Maximum = tmpValue;
                    }
                }
                catch
                {
                    throw new Exception("错误：ProgressBarDelegateClass委托类只能委托调用[ProgressBar]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ProgressBar类型对象Minimum的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetMinimum(object type, object value)
            {
                int tmpValue = 0;

                try
                {
                    // The same Convert.ToInt32 rules apply, so null sets Minimum to 0.
                    tmpValue = System.Convert.ToInt32(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ProgressBar progressBar = type as ProgressBar;
                    if (progressBar.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetMinimum);
                        progressBar.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // The bar's fill is measured from Minimum, so with Minimum 20, Maximum 120
                        // and Value 70 it is half full.
                        progressBar.Minimum = tmpValue;
                    }
                }
                catch
                {
                    throw new Exception("错误：ProgressBarDelegateClass委托类只能委托调用[ProgressBar]类型的对象");
                }
            }
            /// <summary>
            /// This two-argument delegate lets all three ProgressBar setters pass themselves to
            /// Control.Invoke.
            /// </summary>
            private delegate void GetValue(object type, object value);


        }

        /// <summary>
        /// 该类的作用是用于委托访问StatusStrip类属性
        /// 如：SetStatusStripUpdate方法，SetStatusLabelText方法，SetStatusLabelVisible方法，SetProgressBarValue方法
        /// SetProgressBarMaximum方法,SetProgressBarVisible
        /// </summary>
        public static class StatusStripDelegateClass
        {
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetStatusStripUpdate的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetStatusStripUpdate(object typeParent, object typeChild, object value)
            {
                // The outer try only rethrows the message of whatever the inner blocks raise, so
                // each failure reaches the caller as a plain Exception carrying the innermost
                // message.
                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        // `as` returns null instead of throwing for a target that is not a
                        // StatusStrip. That null then fails at InvokeRequired below, and the
                        // caller receives the runtime's null-reference message.
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    try
                    {
                        if (statusStrip.InvokeRequired)
                        {
                            GetValue getValue = new GetValue(SetStatusStripUpdate);
                            // Child and value go across as null because this method never reads
                            // them. The UI-thread run reaches Update directly.
                            statusStrip.Invoke(getValue, typeParent, null, null);
                        }
                        else
                        {
                            // The strip repaints its invalidated areas at once, so earlier item
                            // changes show without waiting for the message loop.
                            statusStrip.Update();
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception(error.Message);
                    }

                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetStatusLabelText的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetStatusLabelText(object typeParent, object typeChild, object value)
            {
                string tmpValue = string.Empty;

                try
                {
                    // The text is converted before the strip or the label is examined, so a null
                    // value fails first, whatever the targets are.
                    tmpValue = value.ToString();
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    ToolStripStatusLabel status_label = null;

                    try
                    {
                        // A target that is not a ToolStripStatusLabel yields null, which fails at
                        // the Name lookup in the next step.
                        status_label = typeChild as ToolStripStatusLabel;
                    }
                    catch
                    {
                        throw new Exception("错误：SetStatusLabelText方法只能委托调用[ToolStripStatusLabel]类型的对象");
                    }

                    try
                    {
                        // This is a membership check by name: Items[name] yields null when no item
                        // has that Name, and reading Enabled on null throws, which the catch turns
                        // into the not-a-child error. Only the Name is compared, so another item
                        // in the same strip with an equal Name also passes.
                        bool mytest = statusStrip.Items[status_label.Name].Enabled;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripStatusLabel类型子控件[" + status_label.Name + "]不属于StatusStrip类型父控件[{" + statusStrip.Name + "]类型的项");
                    }

                    // The call is marshalled through the strip because ToolStripItem is not a
                    // Control and has no Invoke. The thread that owns the strip owns its items.
                    if (statusStrip.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetStatusLabelText);
                        // All three original arguments are forwarded, so the UI-thread run repeats
                        // the conversion and the membership check before it sets Text.
                        statusStrip.Invoke(getValue, typeParent, typeChild, value);
                    }
                    else
                    {
                        status_label.Text = tmpValue;
                    }
                }
                catch (Exception error)
                {
                    // Messages from the inner throws, including the not-a-child error, pass
                    // through unchanged apart from losing their exception type.
                    throw new Exception(error.Message);
                }

            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetStatusLabelVisible的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetStatusLabelVisible(object typeParent, object typeChild, object value)
            {
                bool visible = false;

                try
                {
                    // Convert.ToBoolean rules apply here too: null hides the label, 1 shows it,
                    // and "False" hides it.
                    visible = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    ToolStripStatusLabel status_label = null;

                    try
                    {
                        status_label = typeChild as ToolStripStatusLabel;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripStatusLabel方法只能委托调用[ToolStripStatusLabel]类型的对象");
                    }

                    try
                    {
                        // This membership check by Name works the same way as in
                        // SetStatusLabelText and runs before any marshalling.
                        bool mytest = statusStrip.Items[status_label.Name].Enabled;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripStatusLabel类型子控件[" + status_label.Name + "]不属于StatusStrip类型父控件[{" + statusStrip.Name + "]类型的项");
                    }

                    try
                    {
                        if (statusStrip.InvokeRequired)
                        {
                            GetValue getValue = new GetValue(SetStatusLabelVisible);
                            // The rerun on the strip's thread goes through conversion and
                            // membership again before it sets Visible.
                            statusStrip.Invoke(getValue, typeParent, typeChild, value);
                        }
                        else
                        {
                            status_label.Visible = visible;
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception(error.Message);
                    }
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetProgressBarValue的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetProgressBarValue(object typeParent, object typeChild, object value)
            {
                int tmpValue = 0;

                try
                {
                    // Convert.ToInt32 rules apply here too: null gives 0, and 7.5 rounds to 8.
                    tmpValue = System.Convert.ToInt32(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    ToolStripProgressBar progressBar = null;

                    try
                    {
                        // A child that is not a ToolStripProgressBar becomes null and fails in the
                        // name lookup below.
                        progressBar = typeChild as ToolStripProgressBar;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar方法只能委托调用[ToolStripProgressBar]类型的对象");
                    }

                    try
                    {
                        // The item is checked by Name against the strip's Items, as for status
                        // labels. An item belonging to a different strip fails here even if it is
                        // a progress bar.
                        bool mytest = statusStrip.Items[progressBar.Name].Enabled;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar类型子控件[" + progressBar.Name + "]不属于StatusStrip类型父控件[{" + statusStrip.Name + "]类型的项");
                    }

                    try
                    {
                        if (statusStrip.InvokeRequired)
                        {
                            GetValue getValue = new GetValue(SetProgressBarValue);
                            statusStrip.Invoke(getValue, typeParent, typeChild, value);
                        }
                        else
                        {
                            // ToolStripProgressBar enforces the same Minimum..Maximum range as
                            // ProgressBar. For example, a Maximum of 100 with the value 120 throws
                            // ArgumentOutOfRangeException, and unlike the ProgressBar helpers this
                            // reaches the caller with its own message.
                            progressBar.Value = tmpValue;
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception(error.Message);
                    }

                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetProgressBarMaximum的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetProgressBarMaximum(object typeParent, object typeChild, object value)
            {
                int tmpValue = 0;

                try
                {
                    // Raise the Maximum with this method before calling SetProgressBarValue with a
                    // larger number, because the value must fit the range.
                    tmpValue = System.Convert.ToInt32(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    ToolStripProgressBar progressBar = null;

                    try
                    {
                        progressBar = typeChild as ToolStripProgressBar;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar方法只能委托调用[ToolStripProgressBar]类型的对象");
                    }

                    try
                    {
                        bool mytest = statusStrip.Items[progressBar.Name].Enabled;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar类型子控件[" + progressBar.Name + "]不属于StatusStrip类型父控件[{" + statusStrip.Name + "]类型的项");
                    }

                    try
                    {
                        if (statusStrip.InvokeRequired)
                        {
                            GetValue getValue = new GetValue(SetProgressBarMaximum);
                            statusStrip.Invoke(getValue, typeParent, typeChild, value);
                        }
                        else
                        {
                            // The new Maximum takes effect at once, so later SetProgressBarValue
                            // calls are checked against it.
                            progressBar.Maximum = tmpValue;
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception(error.Message);
                    }

                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对StatusStrip类型对象SetProgressBarVisible的访问
            /// </summary>
            /// <param name="typeParent"></param>
            /// <param name="typeChild"></param>
            /// <param name="value"></param>
            public static void SetProgressBarVisible(object typeParent, object typeChild, object value)
            {
                bool visible = false;

                try
                {
                    // Null or 0 hides the progress bar and any nonzero number shows it.
                    visible = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    StatusStrip statusStrip = null;

                    try
                    {
                        statusStrip = typeParent as StatusStrip;
                    }
                    catch
                    {
                        throw new Exception("错误：StatusStripDelegateClass委托类只能委托调用[StatusStrip]类型的对象");
                    }

                    ToolStripProgressBar progressBar = null;

                    try
                    {
                        progressBar = typeChild as ToolStripProgressBar;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar方法只能委托调用[ToolStripProgressBar]类型的对象");
                    }

                    try
                    {
                        bool mytest = statusStrip.Items[progressBar.Name].Enabled;
                    }
                    catch
                    {
                        throw new Exception("错误：ToolStripProgressBar类型子控件[" + progressBar.Name + "]不属于StatusStrip类型父控件[{" + statusStrip.Name + "]类型的项");
                    }

                    try
                    {
                        if (statusStrip.InvokeRequired)
                        {
                            GetValue getValue = new GetValue(SetProgressBarVisible);
                            // Marshalling goes through the parent strip for the same reason as for
                            // labels: the item itself cannot be invoked.
                            statusStrip.Invoke(getValue, typeParent, typeChild, value);
                        }
                        else
                        {
                            progressBar.Visible = visible;
                        }
                    }
                    catch (Exception error)
                    {
                        throw new Exception(error.Message);
                    }

                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }
            }

            /// <summary>
            /// This three-argument delegate fits the parent, child and value signature shared by
            /// every StatusStrip helper, including SetStatusStripUpdate, which ignores the last
            /// two.
            /// </summary>
            private delegate void GetValue(object typeParent, object typeChild, object value);

        }

        /// <summary>
        /// 该类的作用是用于委托访问TabControl类属性
        /// 如：SetEnable,AddTabPage,RemoveTabPage
        /// </summary>
        public static class TabControlDelegateClass
        {   
            /// <summary>
            /// 该方法是用于设置多线程下其他线程对TabControl类型对象SetEnable的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetEnable(object type, object value)
            {
                bool enable = false;

                try
                {
                    // Convert.ToBoolean rules apply, so a null value disables the tab control.
                    enable = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    TabControl tabControl = type as TabControl;
                    if (tabControl.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetEnable);
                        tabControl.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // Disabling the TabControl also blocks input to every control on its
                        // pages.
                        tabControl.Enabled = enable;
                    }
                }
                catch
                {
                    throw new Exception("错误：TabControlDelegateClass委托类只能委托调用[TabControl]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对TabControl类型对象AddTabPage的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void AddTabPage(object type, object value)
            {
                TabPage tabPage = new TabPage();
                try
                {
                    // This is a reference cast, so any object that is not a TabPage throws
                    // InvalidCastException and is rethrown here, while null passes on to
                    // TabPages.Add.
                    tabPage = (TabPage)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    TabControl tabControl = type as TabControl;
                    if (tabControl.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(AddTabPage);
                        // The page object itself is forwarded, so the same instance is added on
                        // the owning thread.
                        tabControl.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // The page is appended, so its header shows as the last tab.
                        tabControl.TabPages.Add(tabPage);
                    }
                }
                catch
                {
                    throw new Exception("错误：TabControlDelegateClass委托类只能委托调用[TabControl]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对TabControl类型对象RemoveTabPage的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void RemoveTabPage(object type, object value)
            {
                TabPage tabPage = new TabPage();
                try
                {
                    // As in AddTabPage, only a TabPage or null passes this cast.
                    tabPage = (TabPage)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    TabControl tabControl = type as TabControl;
                    if (tabControl.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(RemoveTabPage);
                        tabControl.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // Remove finds the page by reference and detaches it from the control
                        // without disposing it, so the same page can later be added back through
                        // AddTabPage.
                        tabControl.TabPages.Remove(tabPage);
                    }
                }
                catch
                {
                    throw new Exception("错误：TabControlDelegateClass委托类只能委托调用[TabControl]类型的对象");
                }
            }

            private delegate void GetValue(object type, object value);

        }

        /// <summary>
        /// 该类的作用是用于委托访问ListView类属性
        /// 如：SetEnable方法，AddListViewItem方法，SetSubItemsText方法
        /// </summary>
        public static class ListViewDelegateClass
        {

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ListView类型对象SetEnable的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void SetEnable(object type, object value)
            {
                bool enable = false;

                try
                {
                    // Convert.ToBoolean rules apply, so null disables the list and "true" enables
                    // it.
                    enable = System.Convert.ToBoolean(value);
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ListView listView = type as ListView;
                    if (listView.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(SetEnable);
                        listView.Invoke(getValue, type, value);
                    }
                    else
                    {
                        listView.Enabled = enable;
                    }
                }
                catch
                {
                    // Any failure in the block, including one on the UI-thread run, gets this
                    // message.
                    throw new Exception("错误：ListViewDelegateClass委托类只能委托调用[ListView]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ListView类型对象AddListViewItem的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value"></param>
            public static void AddListViewItem(object type, object value)
            {
                ListViewItem listViewItem = new ListViewItem();

                try
                {
                    // A reference cast: only a ListViewItem or null passes, and anything else
                    // throws InvalidCastException.
                    listViewItem = (ListViewItem)value;
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ListView listView = type as ListView;
                    if (listView.InvokeRequired)
                    {
                        GetValue getValue = new GetValue(AddListViewItem);
                        listView.Invoke(getValue, type, value);
                    }
                    else
                    {
                        // The item goes to the end of Items unless the list view sorts, so without
                        // sorting its row index equals the previous Items.Count. That is the index
                        // SetSubItemsText expects as its first number.
                        listView.Items.Add(listViewItem);
                    }
                }
                catch
                {
                    throw new Exception("错误：ListViewDelegateClass委托类只能委托调用[ListView]类型的对象");
                }
            }

            /// <summary>
            /// 该方法是用于设置多线程下其他线程对ListView类型对象SetSubItemsText的访问
            /// </summary>
            /// <param name="type"></param>
            /// <param name="value1"></param>常用格式[index,subindex],如[0,3];
            /// <param name="value2"></param>
            public static void SetSubItemsText(object type, object value1, object value2)
            {
                string secondChange = string.Empty;

                int firstIndex = 0;
                int secondIndex = 0;

                string[] temp;

                try
                {
                    // value1 is read as text shaped like "[row,column]". Any object whose ToString
                    // gives that shape works, and a null value1 throws here.
                    secondChange = value1.ToString();

                    // This removes the first and last characters, whatever they are, so "[0,3]"
                    // becomes "0,3" and "(0,3)" works as well. Text shorter than two characters
                    // makes Substring throw.
                    secondChange = secondChange.Substring(1, secondChange.Length - 2);

                    // Only the first two pieces are used: "[0,3,5]" gives 0 and 3, while text with
                    // no comma fails at temp[1] with IndexOutOfRangeException.
                    temp = secondChange.Split(',');

                    // The conversion accepts surrounding spaces, so "[0, 3]" also gives row 0 and
                    // column 3. A non-numeric piece throws FormatException.
                    firstIndex = System.Convert.ToInt32(temp[0]);
                    secondIndex = System.Convert.ToInt32(temp[1]);

                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }

                try
                {
                    ListView listView = type as ListView;
                    if (listView.InvokeRequired)
                    {
                        // GetValue2 is needed because this method takes three parameters, and the
                        // delegate handed to Invoke must match them. The UI-thread run parses
                        // value1 again.
                        GetValue2 getValue = new GetValue2(SetSubItemsText);
                        listView.Invoke(getValue, type, value1, value2);
                    }
                    else
                    {
                        // The first index picks the row and the second the column within it.
                        // SubItems[0] is the row's own text, so [0,0] changes the first column of
                        // row 0. An index past Items.Count or SubItems.Count throws
                        // ArgumentOutOfRangeException, and a null value2 fails on ToString; both
                        // reach the caller with the wrong-type message below.
                        listView.Items[firstIndex].SubItems[secondIndex].Text = value2.ToString() ;
                    }
                }
                catch
                {
                    throw new Exception("错误：ListViewDelegateClass委托类只能委托调用[ListView]类型的对象");
                }
            }

            private delegate void GetValue(object type, object value);
            /// <summary>
            /// This three-argument delegate serves SetSubItemsText only, while GetValue serves the
            /// two-argument methods.
            /// </summary>
            private delegate void GetValue2(object type, object value1, object value2);


        }
    }

}
