using System;
using System.Drawing;
using System.Windows.Forms;

using DRARATEC.Presentation.Services.MVCFramework;

namespace DRARATEC.Presentation.Services.Widget
{
	internal class InstalledInfoW : PanelW
	{
		private String					m_title;
		private bool					m_bHasLabels;

		private Label					m_titleLabel;
		private Label					[]m_dataLabels;

		public void					Initialize(){
			m_bHasLabels = false;
			base.Resize += new EventHandler(OnResizeEvent);
			RegisterHandler(MVCEvent.IW_UPDATE_INSTALLED_INFO, new EventProcessor(On_UpdateInstalledInfo));
			m_title = null;
			m_bHasLabels = false;
			m_titleLabel = null;
		}
		
		public void SetTitle(string title){
			m_title = title;
			CreateTitleLabel();
		}

		// @parameter	dataList - Element의 type은 InstalledData이어야 함
		public void SetSectionData(System.Collections.IEnumerable dataList){
            System.Collections.IEnumerator en = dataList.GetEnumerator();
			InstalledData data;
			int i = 0;
			int maxWidth = 0;
			// Pairs start right of the title box; values sit at half the panel height.
			int x = m_titleLabel.Width, y = this.Height/2;
			int heightDiv = 0;
			SizeF StringSize = new SizeF(0,0);
			Font font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);

			// dataList must be an ArrayList, or this cast throws; its Count sizes the label array.
			heightDiv = ((System.Collections.ArrayList)dataList).Count;

			RemovePrevLabels();
			
			CreateTitleLabel();
			
			// Two labels per item: even slots hold names on the top row, odd slots hold values
			// below.
			m_dataLabels = new Label[heightDiv*2];
			if( en.MoveNext() ){
				int index = -1;
				do{
					data = (InstalledData)en.Current;
					// 일단 label 생성

					m_dataLabels[i] = new Label();
					m_dataLabels[i].Font = font;
					m_dataLabels[i].Text = data.GetTitle();
					m_dataLabels[i].Location = new Point( x, 0 );
					StringSize = GetTextMetricsA(m_dataLabels[i], font);

					if( (int)StringSize.Width > maxWidth ){
						maxWidth = (int)StringSize.Width;
					}

					// Box width is text width plus half of it: a 100 px name gets a 150 px box.
					// Height is half the title height.
					m_dataLabels[i].Size = new Size( new Point( (int)StringSize.Width + (int)(StringSize.Width / 2), m_titleLabel.Height/2 ));
					m_dataLabels[i].BorderStyle = BorderStyle.FixedSingle ;
					m_dataLabels[i].TextAlign = ContentAlignment.MiddleCenter;

					Controls.Add(m_dataLabels[i]);
					i++;
					index++;
		
					m_dataLabels[i]			 = new Label();
					m_dataLabels[i].Font	 = font;
					m_dataLabels[i].Text	 = data.GetData();
					m_dataLabels[i].Location = new Point( x, y );
					
					SizeF SizeData = GetTextMetricsA(m_dataLabels[i], font);
					
					// index points at this item's name label; it is widened to the value box's width
					// when the value text is wider, so both boxes in a pair line up.
					if( SizeData.Width > StringSize.Width && SizeData.Width > m_dataLabels[index].Width ){
						m_dataLabels[index].Width = (int)SizeData.Width + (int)(SizeData.Width / 2);
					}
					else
					{
						// Otherwise the value box takes the name's text width, so both get the
						// same base size.
						SizeData.Width = StringSize.Width;
					}

					m_dataLabels[i].Size	= new Size( new Point( (int)SizeData.Width + (int)(SizeData.Width / 2), m_titleLabel.Height/2 ));
					m_dataLabels[i].BorderStyle = BorderStyle.FixedSingle ;
					m_dataLabels[i].TextAlign = ContentAlignment.MiddleCenter;
					
					Controls.Add(m_dataLabels[i]);

					// Advance by the value box width and grow the panel to end at the last pair.
					x += m_dataLabels[i].Width;
					this.Size = new Size( x, this.Height );
		
					i++;
					index++;
				}while(en.MoveNext());
			}
			m_bHasLabels = true;
		}

		private SizeF GetTextMetricsA(Label label, Font font ){
			// Measuring uses the label's own Graphics, which is disposed here after each call.
			Graphics graphics = label.CreateGraphics();
			SizeF StringSize = new SizeF(0,0);
			
			StringSize = graphics.MeasureString(label.Text, font);
			graphics.Dispose();

			return StringSize;
		}


		private void OnResizeEvent(object sender, EventArgs e){
			if(m_titleLabel != null){
				m_titleLabel.Height = Height;
			}
			
			// setdata 후인지 검사
			if( m_bHasLabels ){
				Control control;
				System.Collections.IEnumerator en = m_dataLabels.GetEnumerator();
				
				// height를 arrays의 1/2, 인컨트롤의 위치 설정
				// 인컨트롤은 모두 Label 객체이다
				//                 0번 0번 2번 2번 4번 4번
				//                 1번 1번 3번 3번 5번 5번 ...
				//                 짝수번 양상은 모두 높이가 1/2, 위치는 0
				//                 홀수번 양상은 모두 높이가 1/2, 위치는 Height*1/2
				int i = 0;
				if( en.MoveNext() ){
					do{
						control = (Control)en.Current;
						control.Height = this.Height/2;
						// Odd labels (values) move to the lower half; even labels keep their top
						// position of 0.
						if( i % 2 != 0 ){ // 홀수 번째
							control.Location = new Point( control.Left , this.Height/2 );
						}
						i++;
					}while(en.MoveNext());
				}
			}
		}
		private void On_UpdateInstalledInfo(IMVCComponent source, MVCArgs args)
		{
			if( args.GetDataType() == (int) MVCID.SECTION_DATA ){
				SectionData data = (SectionData)args.GetData();
				System.Collections.IEnumerable dataList = data.GetInstalledInfoCollection();
				this.SetSectionData(dataList);
			}
			// Runs even when the data type is not SECTION_DATA, so heights always follow the
			// current panel size.
			this.OnResizeEvent(this, EventArgs.Empty);
		}
		private void CreateTitleLabel()
		{
			Font font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point);
			if( m_titleLabel == null ){
				m_titleLabel = new Label();
				m_titleLabel.BorderStyle = BorderStyle.FixedSingle;
				m_titleLabel.TextAlign = ContentAlignment.MiddleCenter;
				m_titleLabel.Font = font;
				m_titleLabel.Text = m_title;
				SizeF SizeTitle = GetTextMetricsA(m_titleLabel, font);
				// The box is twice the text height, leaving room for the two rows of data boxes
				// beside it.
				m_titleLabel.Size = new Size(new Point( (int)SizeTitle.Width + (int)(SizeTitle.Width / 2) , (int)SizeTitle.Height * 2 ));
				this.Controls.Add(m_titleLabel);
				// The panel shrinks back to the title alone; SetSectionData widens it again as
				// pairs are added.
				this.Size = new Size( m_titleLabel.Width, (int)SizeTitle.Height * 2 );
			}
			else{
				m_titleLabel.Text = m_title;
				SizeF SizeTitle = GetTextMetricsA(m_titleLabel, font);
				// This font only measured the title; the label keeps its own.
				font.Dispose();
				m_titleLabel.Size = new Size(new Point( (int)SizeTitle.Width + (int)(SizeTitle.Width / 2) , (int)SizeTitle.Height * 2 ));
				this.Controls.Add(m_titleLabel);
				this.Size = new Size( m_titleLabel.Width, (int)SizeTitle.Height * 2 );
			}
		}

		//컨트롤 초기화
		void RemovePrevLabels()
		{
			System.Collections.IEnumerator enChildren = this.Controls.GetEnumerator();
			
			Control removeControl;
			System.Collections.ArrayList removeList = new System.Collections.ArrayList();
			// Children are copied to a list first, because removing from Controls while
			// enumerating it would change the collection being walked.
			if(enChildren.MoveNext()){
				do
				{
					Control child = (Control)enChildren.Current;
					removeList.Add(child);
				}while(enChildren.MoveNext());
			}

			System.Collections.IEnumerator enRemove = removeList.GetEnumerator();
			if(enRemove.MoveNext()){
				do
				{
					// Remove Child
					removeControl = (Control)enRemove.Current;
					this.Controls.Remove(removeControl);
					// Each label was given a font made here, which its Dispose does not release.
					removeControl.Font.Dispose();
					removeControl.Dispose();
				}while(enRemove.MoveNext());
			}
			// The title label was disposed with the rest; CreateTitleLabel makes it anew.
			m_titleLabel = null;
			// Resize handling skips m_dataLabels until SetSectionData fills it again.
			m_bHasLabels = false;
		}
	}
}
