/*
 * Shows a timed progress bar with a number overlay that hides itself once the bar fills. Assigning
 * Num resets the tick counter, starts the timer if it is idle and recomputes the progress. Each
 * timer tick then advances the progress by a step derived from IntervalSecond and the bar width.
 * It redraws until the progress reaches the width, then stops the timer and hides the control.
 * Bitmaps loaded by name are cached in a static dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

public class GLianzhan : AldaRix.GameEngine.SilverLight.UserControl {
	 private AldaRix.GameEngine.SilverLight.BitmapData bmp_progress;
	 
	 private AldaRix.GameEngine.SilverLight.BitmapData bmp_progress_null;
	 
	 private AldaRix.GameEngine.SilverLight.BitmapData bmp_progress_full;
	 
	 private AldaRix.GameEngine.SilverLight.BitmapData bmp_num;
	 
	 private AldaRix.GameEngine.SilverLight.Bitmap img_progress;
	 
	 private AldaRix.GameEngine.SilverLight.Bitmap img_txt;
	 
	 private AldaRix.GameEngine.SilverLight.Bitmap img_num;
	 
	 private String _Num;
	 
	 private int _Second;
	 
	 private int _Speed;
	 
	 private int _Progress;
	 
	 private int _Counter;
	 
	 private AldaRix.GameEngine.SilverLight.Timer timer;
	 
	 private AldaRix.Drawing.Rectangle rg_null;
	 
	 private AldaRix.Drawing.Rectangle rg_full;
	 
	 /// <summary>
	 /// Keyed by resource name and shared by every instance, so a name already in the dictionary is
	 /// not loaded again.
	 /// </summary>
	 private static Dictionary<string, AldaRix.GameEngine.SilverLight.BitmapData> _NumImageDict = new Dictionary<string, AldaRix.GameEngine.SilverLight.BitmapData>();
	 
	 public GLianzhan() : 
			base()
	{
		this.bmp_progress = new AldaRix.GameEngine.SilverLight.BitmapData(165,61,true,0xFFFFFFFF);
		this.bmp_progress_null = new AldaRix.GameEngine.SilverLight.BitmapData(165,61,true,0xFFFFFFFF);
		this.bmp_progress_full = new AldaRix.GameEngine.SilverLight.BitmapData(165,61,true,0xFFFFFFFF);
		this.bmp_num = new AldaRix.GameEngine.SilverLight.BitmapData(60,32,true,0xFFFFFFFF);
		this.img_progress = new AldaRix.GameEngine.SilverLight.Bitmap();
		this.img_progress.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(this.bmp_progress);
		this.img_txt = new AldaRix.GameEngine.SilverLight.Bitmap();
		this.img_num = new AldaRix.GameEngine.SilverLight.Bitmap();
		this.img_num.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(this.bmp_num);
		this._Num = "";
		this.rg_null = new AldaRix.Drawing.Rectangle();
		this.rg_full = new AldaRix.Drawing.Rectangle();
		this.Init();
	}
	
	/// <summary>
	/// Returns the cached bitmap when the name is present; otherwise it loads it through
	/// Global.GetGameResImage and stores the result under that name before returning it.
	/// </summary>
	private static AldaRix.GameEngine.SilverLight.BitmapData GetHintBitmapImage(String name)
	{
		AldaRix.GameEngine.SilverLight.BitmapData bitmapData = null;
		if(_NumImageDict.ContainsKey(name))
		{
			return AS3Ext.GetValue(_NumImageDict,name);
		}
		bitmapData = AldaRix.GameEngine.Logic.Global.GetGameResImage(name);
		_NumImageDict[name] = bitmapData;
		return bitmapData;
	}
	
	public String Num
	{
		get
		{
			return this._Num;
		}
		// Order matters: RefreshTimer zeroes _Counter before RefreshVar reads it, so the progress
		// restarts at 0 and the counter moves to 1 for the first tick.
		set
		{
			this._Num = value;
			this.DrawNum();
			this.RefreshTimer();
			this.RefreshVar();
			this.DrawProgressBar();
		}
	}
	
	public int IntervalSecond
	{
		get
		{
			return this._Second;
		}
		// RefreshVar reads this on every tick, so a change takes effect at the next tick without
		// reassigning Num.
		set
		{
			this._Second = value;
		}
	}
	
	public void Init()
	{
		Container.Width = 198;
		Container.Height = 102;
		Container.BackgroundColor = 0;
		Container.Children.Add(this.img_progress);
		Container.Children.Add(this.img_txt);
		Container.Children.Add(this.img_num);
		AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.img_progress,33);
		AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.img_progress,39);
		AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.img_txt,123);
		AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.img_txt,0);
		AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.img_num,60);
		AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.img_num,30);
		this.timer = new AldaRix.GameEngine.SilverLight.Timer(1000);
		this.timer.addEventListener(AldaRix.GameEngine.SilverLight.TimerEvent.TIMER,new AldaRix.GameEngine.SilverLight.Timer.TimerEventHnadler(this.Timer_Tick));
	}
	
	private void RefreshTimer()
	{
		Visibility = true;
		this._Counter = 0;
		// A running timer is left untouched; the counter reset alone restarts the count.
		if(!this.timer.running)
		{
			this.timer.stop();
			this.timer.start();
		}
	}
	
	private void RefreshVar()
	{
		// With a zero interval _Speed keeps its previous value, which is 0 until a nonzero
		// interval has been used.
		if(this._Second != 0)
		{
			// Step per tick, truncated to an int: a 165-wide bar with 5 seconds gives 33, so
			// successive ticks yield 33, 66, 99, 132, 165.
			this._Speed = (int)(this.bmp_progress_null.width / this._Second);
		}
		this._Progress = this._Counter * this._Speed;
		this._Counter++;
	}
	
	private void Timer_Tick(System.EventArgs e)
	{
		this.RefreshVar();
		// In the 5-second example the fifth tick reaches 165, stops the timer and hides the
		// control.
		if(this._Progress >= this.bmp_progress_null.width)
		{
			this.timer.stop();
			Visibility = false;
		}
		else
		{
			this.DrawProgressBar();
		}
	}
	
	private void DrawProgressBar()
	{
		this.rg_null = new AldaRix.Drawing.Rectangle(0,0,(int)this.bmp_progress_null.width,(int)this.bmp_progress_null.height);
		// The filled part is anchored to the right edge and grows leftward: at progress 66 it
		// starts at x 99 and is 66 wide.
		this.rg_full = new AldaRix.Drawing.Rectangle((int)this.bmp_progress_full.width - this._Progress,0,this._Progress,(int)this.bmp_progress_full.height);
	}
	
	private void DrawNum()
	{
	}
}
