/*
 * Writes the checked rows of a ListView into a new Excel workbook through Excel automation and
 * saves it under the given file name. The constructor only stores its arguments. Export picks the
 * export kind, and only "excel" does any work. ExportToExcel writes an eleven-column header row,
 * then one row per checked item, then reports the count. Once its try block starts, it quits
 * Excel, re-enables the button and sets the status to "Ready", whether or not the save succeeded.
 */
using System;
using System.Windows.Forms;
using Excel;

namespace FlashHand.FileClass
{
	public class ExcelExporter
	{
		private string fileName;
		private string exportType;
		private ListView listView;
		private Button outputButton;
		private StatusBarPanel statusPanel;
		public ExcelExporter(string filename,string sType,ListView lvRegList,ref Button outButton,ref StatusBarPanel sbpInfo)
		{
			fileName=filename;
			exportType=sType;
			listView=lvRegList;
			outputButton=outButton;
			statusPanel=sbpInfo;
		}

		private void ExportToExcel()
		{
			Excel.Application excel;
			excel=new ApplicationClass();
			excel.Visible=false;
			
			excel.Workbooks.Add(true);
			Workbooks books=excel.Workbooks;  //加入工作表
			books.Add(true);

			excel.Cells[1,1]="GameName";
			excel.Cells[1,2]="Title";
			excel.Cells[1,3]="Type";
			excel.Cells[1,4]="Size";
			excel.Cells[1,5]="TestRegURL";
			excel.Cells[1,6]="GameID";
			excel.Cells[1,7]="RegID";
			excel.Cells[1,8]="RegKey";
			excel.Cells[1,9]="AdminKey";
			excel.Cells[1,10]="PrizeName";
			excel.Cells[1,11]="PrizeChance";
			int y;
			try
			{
				// Excel cells are 1-based and row 1 holds the header, so checked item y=0 goes to
				// row 2. Each checked item needs at least eleven subitems; otherwise SubItems[10]
				// throws and the catch below reports it.
				for (y=0;y<=(listView.CheckedItems.Count)-1;y++)
				{
					excel.Cells[y+2,1]=listView.CheckedItems[y].SubItems[0].Text;
					excel.Cells[y+2,2]=listView.CheckedItems[y].SubItems[1].Text;
					excel.Cells[y+2,3]=listView.CheckedItems[y].SubItems[2].Text;
					excel.Cells[y+2,4]=listView.CheckedItems[y].SubItems[3].Text;
					excel.Cells[y+2,5]=listView.CheckedItems[y].SubItems[4].Text;
					excel.Cells[y+2,6]=listView.CheckedItems[y].SubItems[5].Text;
					excel.Cells[y+2,7]=listView.CheckedItems[y].SubItems[6].Text;
					excel.Cells[y+2,8]=listView.CheckedItems[y].SubItems[7].Text;
					excel.Cells[y+2,9]=listView.CheckedItems[y].SubItems[8].Text;
					excel.Cells[y+2,10]=listView.CheckedItems[y].SubItems[9].Text;
					excel.Cells[y+2,11]=listView.CheckedItems[y].SubItems[10].Text;
				}
		
				// Turns off prompts so SaveAs does not stop to ask, for example when the file
				// already exists.
				excel.DisplayAlerts=false;
				excel.ActiveWorkbook.SaveAs(fileName,XlFileFormat.xlWorkbookNormal,
					null,null,false,false,
					XlSaveAsAccessMode.xlNoChange,null,null,null,null);
				MessageBox.Show("共輸出"+listView.CheckedItems.Count+"個檔名","Excel輸出成功",MessageBoxButtons.OK,MessageBoxIcon.Information);
		
			}
			catch (Exception e1)
			{
				MessageBox.Show(e1.Message,"Excel檔名輸出錯誤", MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
			excel.Quit();
			outputButton.Enabled=true;
			statusPanel.Text="Ready";
			}
			return;
		}


		public void Export()
		{
			// Any other export kind returns without touching the button or status.
			switch(exportType){
			case "excel":
				try
				{
					ExportToExcel();  //輸出Excel檔
				}
				catch (Exception e1)
				{
					// Only failures outside ExportToExcel's own try reach this point, such as
					// Excel failing to start. The status then shows this text instead of "Ready".
					MessageBox.Show(e1.Message);
					outputButton.Enabled=true;
					statusPanel.Text="讀取檔名列表";
				}
				return;
			default:
				break;
			}
		}
	}
}
